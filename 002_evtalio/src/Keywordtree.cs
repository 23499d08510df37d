/*
 * Keeps a tree of keyword nodes, each with an ID and a VariableTypes tag, and turns a node's
 * children into text snippets by type. Children are kept in a private dictionary keyed by ID.
 * Addnode is the only way to attach a child or set Parent. GetChildStrings reads the children's
 * IDs and types to build insertable text.
 */
using System.Collections.Generic;

namespace evtalio
{
    class Keywordtree : List<Keywordtree>
    {
        public string ID = null;

        /// <summary>
        /// Child lookup by ID, so a parent can hold at most one child per ID.
        /// </summary>
        readonly Dictionary<string, Keywordtree> _children = new Dictionary<string, Keywordtree>();

        public Keywordtree Parent { get; private set; }
        public VariableTypes type = 0;

        public void SetType (VariableTypes intype) { this.type = intype; }
        public void SetId (string id) { this.ID = id; }

        public Keywordtree GetChild(string id)
        {
            // Throws KeyNotFoundException for an unknown ID, so check IsChildExists first.
            return _children[id];
        }

        public bool IsChildExists(string id)
        {
            return _children.ContainsKey(id);
        }

        public VariableTypes GetVariableType()
        {
            return this.type;
        }

        public List<string> GetChildStrings()
        {
            // Snapshots the values so they can be indexed, so output follows the dictionary's
            // enumeration order.
            List<Keywordtree> kks = new List<Keywordtree>(_children.Values);
            List<string> kkss = new List<string>();
            for (int i = 0; i < _children.Count; i++)
            {
                // Groups get "{}", value and vector types get " = ", and other types get the bare
                // ID. An nn3Group with ID "$abc" gives "$abc", blank lines, then "$end_abc",
                // because Substring(1) drops the first character. An empty ID throws there.
                if (kks[i].type == VariableTypes.teltetorGroup)
                    kkss.Add(kks[i].ID + "{}");
                else if (kks[i].type == VariableTypes.teltetorString)
                    kkss.Add(kks[i].ID + " = ");
                else if (kks[i].type == VariableTypes.teltetorInt)
                    kkss.Add(kks[i].ID + " = ");

                else if (kks[i].type == VariableTypes.teltetorReal)
                    kkss.Add(kks[i].ID + " = ");

                else if (kks[i].type == VariableTypes.nn3Group)
                    kkss.Add(kks[i].ID + "       \n \n$end_" + kks[i].ID.Substring(1));

                else if (kks[i].type == VariableTypes.teltetorRealVector)
                    kkss.Add(kks[i].ID + " = ");

                else if (kks[i].type == VariableTypes.nn3Int)
                    kkss.Add(kks[i].ID + " = ");
                else if (kks[i].type == VariableTypes.nn3Real)
                    kkss.Add(kks[i].ID + " = ");
                else if (kks[i].type == VariableTypes.nn3String)
                    kkss.Add(kks[i].ID + " = ");
                else if (kks[i].type == VariableTypes.nn3Choice)
                    kkss.Add(kks[i].ID + " = ");
                else if (kks[i].type == VariableTypes.nn3RealVector)
                    kkss.Add(kks[i].ID + " = ");
                else if (kks[i].type == VariableTypes.nn3IntVector)
                    kkss.Add(kks[i].ID + " = ");

                else if (kks[i].type == VariableTypes.teltetorIntVector)
                    kkss.Add(kks[i].ID + " = ");
                else
                    kkss.Add(kks[i].ID);
            }
            return kkss;
        }

        public Keywordtree(string id)
        {
            this.ID = id;
        }

        public void Addnode(Keywordtree item)
        {
            // Detaches the node from its old parent first, so it is listed under only one parent.
            if (item.Parent != null)
            {
                item.Parent._children.Remove(item.ID);
            }

            item.Parent = this;
            // Dictionary.Add throws ArgumentException if this node already has a child with the
            // same ID.
            _children.Add(item.ID, item);
        }
    }


}
