using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace evtalio
{
    internal static class DialogExt
    {
        public static async Task<DialogResult> ShowDialogAsync(this Form @this)
        {
            // Yielding first hands control back to the caller before the modal dialog opens, so
            // the caller carries on and ShowDialog runs in the continuation.
            await Task.Yield();
            // A form disposed in the meantime cannot be shown, so OK is returned instead of an
            // exception.
            if (@this.IsDisposed)
            {
                return DialogResult.OK;
            }
            return @this.ShowDialog();
        }
    }

    /// <summary>
    /// One sweep: a node of the TreeView in the template tab (TreeNode parent and Nodes) and, for
    /// the ID-keyed tree RootTree, an item whose children are kept by ID (ParentSweep, Addnode).
    /// </summary>
    public class SweepTreeNode : TreeNode //an item of the tree is a SweepTreeNode object, and each item has a list of children, who are also items
    {//every sweeptree has a parent, unless it's the root, which doesn't have one
        public string ID;
        public bool isEnabled;//stores wether the tree is enabled, for knowing which variable is being swept through without having to try and parse the string mixing all informpations
        public int variableindex = -1;
        public bool israngetype;
        public double minvalue, maxvalue;
        public double stepvalues; // step of a range (stored as "novalues" in saved sweep files)
        public List<string> values = new List<string>();
        public string name;
        // positions of the variable in the range and list combo box sources of TreeTemplate
        public int listboxindex = -1;
        public int ranngeboxindex = -1;
        // used while input files are written: index of the current value and number of values
        public int indexcounter;
        public int numberofparentnodes;
        public string relativepath = "";
        public string filename = "";
        public TemplateFile templatefile;
        public SweepTreeNode ParentSweep { get; private set; }//has a link to the parent tree

        private readonly Dictionary<string, SweepTreeNode> _children = new Dictionary<string, SweepTreeNode>();

        public SweepTreeNode(string id) : base(id)
        {
            this.ID = id;
        }
        public SweepTreeNode GetChild(string id)//returns an item from a tree via its ID
        {
            // Throws KeyNotFoundException for an unknown ID; check with IsChildExists first.
            return this._children[id];
        }
        public bool IsChildExists(string id)//checks if an element with the given ID exists in the tree
        {
            return this._children.ContainsKey(id);
        }

        public List<SweepTreeNode> GetChilds()//returns the list of all childen this item contains
        {
            // Returns a copy, so adding to or removing from it leaves the tree unchanged.
            return new List<SweepTreeNode>(this._children.Values);
        }
        public void Addnode(SweepTreeNode item)//adds the item given as an argument to the tree
        {
            if (item.ParentSweep != null)//first removes the item from its previous parent
                item.ParentSweep._children.Remove(item.ID);

            // If the ID is already taken under this parent, the Add below throws after the item
            // has been detached and re-parented, leaving it unlisted anywhere.
            item.ParentSweep = this;
            this._children.Add(item.ID, item);//then adds it to the new parent
        }
    }
}
