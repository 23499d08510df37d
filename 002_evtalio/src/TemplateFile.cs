/*
 * Loads a template of named input variables from a file and writes edited values back out. A
 * template is either a text file with marked definition lines or an XML file with Constant
 * elements. The constructor picks the reader from the InputFileType, and Save picks the matching
 * writer. Both readers fill a set of parallel lists with one entry per variable. The text writer
 * rewrites the stored lines in place, while the XML writer reloads the template from disk and
 * replaces only the matching Value texts.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows;

using System.IO;

namespace evtalio
{
    /// <summary>
    /// Optional range of values for one variable. All three parts stay as raw strings, and no
    /// numeric check is made.
    /// </summary>
    public class RangeofVal
    {
            /// <summary>
            /// Marks the range as absent. from, to and step are left null, so callers should test
            /// isdefined before reading them.
            /// </summary>
            public RangeofVal()
            {
                isdefined = false;
            }
            /// <summary>
            /// Marks the range as present even when a part is the placeholder "?" that both readers
            /// use for a missing From, To or Step.
            /// </summary>
            public RangeofVal(string from_, string to_, string step_)
            {
                    from = from_;
                    to = to_;
                    step = step_;
                    isdefined = true;
            }

            public string from;
            public string to;
            public string step;
            public bool isdefined;
    }
    
    public class TemplateFile
    {
        /// <summary>
        /// Raw lines of a text template, kept so SavennTemplate can rewrite definition lines in
        /// place. Only the text reader sets it, so it stays null for XML templates.
        /// </summary>
        public string[] Lines;

        /// <summary>
        /// Each of the eleven lists from Variable down to DefinitionLine gains exactly one entry
        /// per accepted definition, in both readers. An index therefore refers to the same variable
        /// in every list, and any new reader path must add to all of them.
        /// </summary>
        public List<string> Variable = new List<string>();
        public List<string> Value = new List<string>();
        public List<string> DefaultValue = new List<string>();
        public List<InputFileValueType> ValueType = new List<InputFileValueType>();
        public List<string> Unit = new List<string>();
        public List<bool> ShowInUI = new List<bool>();
        public List<bool> HighlightInUI = new List<bool>();
        public List<string> Description = new List<string>();
        /// <summary>
        /// Text found inside a ListOfValues marker or element, or "" when there is none. It is
        /// never split into items here.
        /// </summary>
        public List<string> DefaultListOfValues = new List<string>();
        public List<RangeofVal> DefaultRangeOfValues = new List<RangeofVal>();

        /// <summary>
        /// Zero-based index into Lines of each definition, counting blank lines too. The XML reader
        /// always stores 0 here.
        /// </summary>
        public List<int> DefinitionLine = new List<int>();


        private string templateFilename = "";
        /// <summary>
        /// Number of definitions whose ShowInUI entry is true. It is only ever incremented.
        /// </summary>
        public int VisibleVariableCount;

        /// <summary>
        /// Characters that start an inline comment. The reader and SavennTemplate both use it, so
        /// changing it between a load and a save moves the column where the comment is found.
        /// </summary>
        public char[] CommentChars = new char[] { '!', '#' };


        private InputFileType inputfiletype;
        /// <summary>
        /// Reads the file at once, so a missing or malformed file throws from here. nn2, galralia
        /// and any unlisted type go to the text reader.
        /// </summary>
        public TemplateFile(string Filename, InputFileType inputfiletype_)
		{
            inputfiletype = inputfiletype_;

			templateFilename = Filename;
            
            switch (inputfiletype)
			{
			case InputFileType.nn2:
			case InputFileType.galralia:
                ReadnnTemplate();
				break;
			case InputFileType.xml:
			case InputFileType.xml2:
				ReadXmlTemplate();
                break;
			default:
                ReadnnTemplate();
                break;
                    
			}
		}

        public int VariableCount { get { return Variable.Count; } }
        /// <summary>
        /// Linear, case-sensitive search that returns the first exact match, or -1. Names are
        /// stored without their leading marker character.
        /// </summary>
        public int VariableIndex(string VariableStr)
        {
            for (int c = 0; c < Variable.Count; c++)
            {
                if (VariableStr == Variable[c]) { return c; }
            }
            return -1;
        }

        public string TemplateFilename { get { return templateFilename; } }

        /// <summary>
        /// Parses a text template. Each definition line contributes its name, value and type, plus
        /// any display unit, value list, range, visibility and highlight flags embedded as markers
        /// in its trailing comment.
        /// </summary>
        private void ReadnnTemplate()
        {
			bool isnn3 = inputfiletype == InputFileType.galralia;
            // The whole file is kept in Lines because saving later needs every original line, not
            // only the definitions.
            Lines = System.IO.File.ReadAllLines(templateFilename);
            string vs;
            string vs2;
            string vs3;
            int linecounter = 0;
            int intvartest; double doublevartest;
            foreach (string line in Lines)
            {
                string line2 = line.Trim();
                if (line2 != "")
                {
                    // galralia files accept only '%' as the definition marker. Every other text type
                    // also accepts '$'.
                    if (line2[0] == '%' || (!isnn3 && (line2[0] == '$')))
                    {
                        // A line counts as a definition only if it has an '=' that comes before
                        // any comment character. A line like "%X ! a=b" is skipped because its '='
                        // sits inside the comment.
                        int p1 = line2.IndexOf('=');
                        int p2 = line2.IndexOfAny(CommentChars);
                        if (p1 >= 0)
                        {
                            if (p1 < p2 || p2 < 0)
                            {
                                // The name is everything between the marker and the '='. For
                                // example, "%Speed = 3" gives "Speed".
                                Variable.Add(line2.Substring(1, (p1-1)).TrimEnd());
                                if (p2 < 0) 
                                { 
                                    vs = line2.Substring(p1+1).Trim(); 
                                    vs2 = ""; 
                                }
                                else 
                                { 
                                    vs = line2.Substring(p1+1, (p2-p1-1)).Trim(); 
                                    vs2 = line2.Substring(p2+1).Trim(); 
                                }
                                // Value types are tried in order: integer, then floating point.
                                // The last attempt turns exponent letters d or D into E, so
                                // "1.5d3" becomes "1.5E3", is typed Float, and is stored in that
                                // converted form. If even that fails, the original text is kept as
                                // a String.
                                if (int.TryParse(vs, out intvartest)) { ValueType.Add(InputFileValueType.Integer); }
                                else if (double.TryParse(vs, out doublevartest)) { ValueType.Add(InputFileValueType.Float); }
                                else
                                {
                                    vs3 = vs.Replace('d', 'E');
                                    vs3 = vs3.Replace('D', 'E');
                                    if (double.TryParse(vs3, out doublevartest)) 
                                    { 
                                        vs = vs3;
                                        ValueType.Add(InputFileValueType.Float); 
                                    }
                                    else { ValueType.Add(InputFileValueType.String); }
                                }

                                Value.Add(vs);
                                DefaultValue.Add(vs);

                                // Each marker is removed from the comment once it is found. Later
                                // searches and the final Description see only what is left, and
                                // the order of the searches matters for that reason.
                                p1 = vs2.IndexOf("(DoNotShowInUserInterface)", StringComparison.InvariantCultureIgnoreCase);
                                if (p1 >= 0)
                                {
                                    ShowInUI.Add(false);
                                    vs2 = vs2.Remove(p1, "(DoNotShowInUserInterface)".Length);
                                }
                                else
                                {
                                    ShowInUI.Add(true);
                                    VisibleVariableCount++;
                                }

                                p1 = vs2.IndexOf("(HighlightInUserInterface)", StringComparison.InvariantCultureIgnoreCase);
                                if (p1 >= 0)
                                {
                                    HighlightInUI.Add(true);
                                    vs2 = vs2.Remove(p1, "(HighlightInUserInterface)".Length);
                                }
                                else
                                {
                                    HighlightInUI.Add(false);
                                }

                                p1 = vs2.IndexOf("(DisplayUnit:", StringComparison.InvariantCultureIgnoreCase); 
                                if (p1 >= 0)
                                {
                                    // The unit runs up to the first ')' after the marker. With no
                                    // closing bracket the unit is "", and the marker text stays in
                                    // the description.
                                    p2 = vs2.IndexOf(')', p1);
                                    if (p2 >= 0)
                                    {
                                        Unit.Add(vs2.Substring(p1 + "(DisplayUnit:".Length, (p2 - p1 - "(DisplayUnit:".Length)).Trim());
                                        vs2 = vs2.Remove(p1, p2 - p1 + 1);
                                    }
                                    else
                                    {
                                        Unit.Add("");
                                    }
                                }
                                else
                                {
                                    Unit.Add("");
                                }

                                p1 = vs2.IndexOf("(ListOfValues:", StringComparison.InvariantCultureIgnoreCase);
                                if (p1 >= 0)
                                {
                                    // vs3 starts just after the marker's opening bracket, and bc
                                    // starts at 1 to count that bracket. Nested brackets are
                                    // balanced, so p2 lands on the matching ')'. For
                                    // "(ListOfValues: a(1), b)" the list is "a(1), b".
                                    vs3 = vs2.Substring(p1+1).Trim();
                                    int bc = 1;
                                    int ct = 0;
                                    p2 = -1;
                                    foreach(char c in vs3)
                                    {
                                        ct++;
                                        if (c == '(') { bc++; }
                                        else if (c == ')') { bc--; }
                                        if (bc == 0) { p2 = p1 + ct; break; }
                                    }
                                    if (p2 >= 0)
                                    {
                                        // The list text is taken between the marker and the
                                        // closing bracket and trimmed. The whole marker, including
                                        // both brackets, is then cut from the comment.
                                        DefaultListOfValues.Add(vs2.Substring(p1 + "(ListOfValues:".Length, (p2 - p1 - "(ListOfValues:".Length)).Trim());
                                        vs2 = vs2.Remove(p1, p2 - p1 + 1);
                                    }
                                    else
                                    {
                                        DefaultListOfValues.Add("");
                                    }
                                }
                                else
                                {
                                    DefaultListOfValues.Add("");
                                }

                                p1 = vs2.IndexOf("(RangeOfValues:", StringComparison.InvariantCultureIgnoreCase);
                                if (p1 >= 0)
                                {
                                    // Unlike ListOfValues, the range ends at the first ')', so a
                                    // bracket inside the range text cuts it short.
                                    p2 = vs2.IndexOf(')', p1);
                                    if (p2 >= 0)
                                    {
                                        // Items are split on commas and matched by a
                                        // case-insensitive prefix. Unknown items are ignored, and
                                        // a missing part stays "?". For example, "(RangeOfValues:
                                        // From=0, To=10, Step=2)" gives 0, 10 and 2.
                                        string[] aa2 = vs2.Substring(p1 + "(RangeOfValues:".Length, (p2 - p1 - "(RangeOfValues:".Length)).Trim().Split(new char[] { ',' });
                                        string aa3_1 = "?";
                                        string aa3_2 = "?";
                                        string aa3_3 = "?";

                                        foreach (string aa in aa2)
                                        {
                                            string aa_ = aa.TrimStart();
                                            if (aa_.StartsWith("From=", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                aa3_1 = aa_.Substring(5).Trim();
                                            }
                                            else if (aa_.StartsWith("To=", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                aa3_2 = aa_.Substring(3).Trim();
                                            }
                                            else if (aa_.StartsWith("Step=", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                aa3_3 = aa_.Substring(5).Trim();
                                            }

                                        }
                                        // The range counts as defined once a closing bracket was
                                        // found, even if every part is still "?".
                                        DefaultRangeOfValues.Add(new RangeofVal(aa3_1, aa3_2, aa3_3));

                                        vs2 = vs2.Remove(p1, p2 - p1 + 1);
                                    }
                                    else
                                    {
                                        DefaultRangeOfValues.Add(new RangeofVal());
                                    }
                                }
                                else
                                {
                                    DefaultRangeOfValues.Add(new RangeofVal());
                                }



                                // The description is the leftover comment text, which is not
                                // trimmed again. "Speed (DisplayUnit: m/s)" therefore leaves
                                // "Speed " with its trailing space.
                                Description.Add(vs2);
                                DefinitionLine.Add(linecounter);
                            }
                        }
                    }
                }
                // The counter advances on every line, including blank and non-definition lines, so
                // DefinitionLine values index Lines directly.
                linecounter++;
            }
        }



        /// <summary>
        /// Depth-first search for the first element that has a direct child named Variables. An
        /// element's own child is checked before its descendants, and children are searched in
        /// document order. Returns null if no Variables element exists anywhere below.
        /// </summary>
        private XElement ReadToVariables(XElement element_)
        {
            XElement vars = element_.Element("Variables");

            if (vars == null)
            {
                var ce = element_.Elements();

                for (int cx = 0; cx < ce.Count(); cx++)
                {
                    XElement vars2 = ReadToVariables(ce.ElementAt(cx));

                    if (vars2 != null)
                    {
                        return vars2;
                    }
                }
                return null;
            }
            else
            {
                return vars;
            }
        }



        /// <summary>
        /// Parses an XML template. Only the first Variables element found is read, and only its
        /// direct Constant children are considered. A constant is accepted when its Name text
        /// starts with '$' and it has a Value element with non-empty text.
        /// </summary>
        private void ReadXmlTemplate()
        {
            XDocument xmlDoc = XDocument.Load(templateFilename);

            if (xmlDoc != null)
            {
                XElement vars = ReadToVariables(xmlDoc.Root);

                if (vars != null)
                {
                    var childElements = vars.Elements();

                    for (int cx = 0; cx < childElements.Count(); cx++)
                    {
                        // Element names are compared without a namespace, so namespaced Constant
                        // or Name elements are not matched.
                        if (childElements.ElementAt(cx).Name == "Constant" && childElements.ElementAt(cx).Element("Name") != null)
                        {
                            string vs = "";
                            if (childElements.ElementAt(cx).Element("Name").Attribute("Comment") != null)
                            {
                                vs = childElements.ElementAt(cx).Element("Name").Attribute("Comment").Value;
                            }
                            string vs2 = childElements.ElementAt(cx).Element("Name").Value;

                            if (vs2.Length > 0)
                            {
                                // A Constant whose Value text is empty is dropped entirely, so it
                                // gets no entry in any list.
                                if ((vs2[0] == '$') && (childElements.ElementAt(cx).Element("Value") != null))
                                {
                                    string vs3 = childElements.ElementAt(cx).Element("Value").Value;
                                    string vs4 = "";
                                    if (childElements.ElementAt(cx).Element("Value").Attribute("Unit") != null)
                                    {
                                        vs4 = childElements.ElementAt(cx).Element("Value").Attribute("Unit").Value;
                                    }

                                    if (vs3.Length > 0)
                                    {
                                        if (vs4 != null)
                                        {
                                            Unit.Add(vs4);
                                        }
                                        else
                                        {
                                            Unit.Add("");
                                        }

                                        Value.Add(vs3);
                                        DefaultValue.Add(vs3);
                                        // The stored name drops the leading '$', matching the way
                                        // EditVariables later strips the first character when it
                                        // looks the name up.
                                        Variable.Add(vs2.Substring(1, vs2.Length - 1));
                                        if (vs != null)
                                        {
                                            Description.Add(vs);
                                        }
                                        else
                                        {
                                            Description.Add("");
                                        }

                                        // Every XML variable is typed Float, whatever its value
                                        // text holds.
                                        ValueType.Add(InputFileValueType.Float);
                                        // XML variables have no line in Lines, so 0 is only a
                                        // filler value.
                                        DefinitionLine.Add(0);


                                        if (childElements.ElementAt(cx).Element("ListOfValues") != null)
                                        {
                                            DefaultListOfValues.Add(childElements.ElementAt(cx).Element("ListOfValues").Value);
                                        }
                                        else
                                        {
                                            DefaultListOfValues.Add("");
                                        }

                                        // Each missing From, To or Step attribute stays "?", just
                                        // as in the text reader.
                                        if (childElements.ElementAt(cx).Element("RangeOfValues") != null)
                                        {
                                            string raa_from = "?";
                                            string raa_to = "?";
                                            string raa_step = "?";

                                            if (childElements.ElementAt(cx).Element("RangeOfValues").Attribute("From") != null)
                                            {
                                                raa_from = childElements.ElementAt(cx).Element("RangeOfValues").Attribute("From").Value;
                                            }

                                            if (childElements.ElementAt(cx).Element("RangeOfValues").Attribute("To") != null)
                                            {
                                                raa_to = childElements.ElementAt(cx).Element("RangeOfValues").Attribute("To").Value;
                                            }

                                            if (childElements.ElementAt(cx).Element("RangeOfValues").Attribute("Step") != null)
                                            {
                                                raa_step = childElements.ElementAt(cx).Element("RangeOfValues").Attribute("Step").Value;
                                            }


                                            DefaultRangeOfValues.Add(new RangeofVal(raa_from, raa_to, raa_step));
                                        }
                                        else
                                        {
                                            DefaultRangeOfValues.Add(new RangeofVal());
                                        }


                                        // The two flags are set by the mere presence of these
                                        // child elements, and the elements' content is ignored.
                                        if (childElements.ElementAt(cx).Element("HighlightInUserInterface") != null)
                                        {
                                            HighlightInUI.Add(true);
                                        }
                                        else
                                        {
                                            HighlightInUI.Add(false);
                                        }

                                        if (childElements.ElementAt(cx).Element("DoNotShowInUserInterface") != null)
                                        {
                                            ShowInUI.Add(false);
                                        }
                                        else
                                        {
                                            VisibleVariableCount++;
                                            ShowInUI.Add(true);
                                        }
                                    }
                                    
                                }
  
                            }

                        }
                    }


                }
            }
        }



        /// <summary>
        /// Requires a text template, since it indexes Lines. Each definition line keeps everything
        /// up to and including its '='. Then comes the current value, followed by the original
        /// comment, which starts at its old column where possible. DefaultValue is not changed.
        /// </summary>
        public void SavennTemplate(string Filename)
        {
            for (int c = 0; c < VariableCount; c++)
            {
                // The untrimmed line is used here. Leading whitespace cannot hold '=' or a comment
                // character, so the positions found on the trimmed line during reading still hold.
                string line = Lines[DefinitionLine[c]];
                int p1_ = line.IndexOf('=');
                int p2_ = line.IndexOfAny(CommentChars);
                line = line.Substring(0, p1_ + 1) + " " + Value[c] + " ";
                // For "%N = 5   ! count" with new value 12, the rebuilt "%N = 12 " is padded to
                // column 9 and then "! count" is appended. A value too long for the column pushes
                // the comment right instead. Because the original comment text is copied, any UI
                // markers inside it survive the save.
                if (p2_ >= 0) { line = line.PadRight(p2_) + Lines[DefinitionLine[c]].Substring(p2_); }
                Lines[DefinitionLine[c]] = line;
            }
            // Lines is changed in place, so saving again writes the same edits and builds on them.
            System.IO.File.WriteAllLines(Filename, Lines);
        }


        /// <summary>
        /// Unlike ReadToVariables, this keeps searching every branch. Each element with a Variables
        /// child has that child edited, and its other children are not searched further. Elements
        /// without one are searched recursively.
        /// </summary>
        private void EditVariables(XElement element_)
        {
            XElement vars = element_.Element("Variables");

            if (vars == null)
            {
                var ce = element_.Elements();

                for (int cx = 0; cx < ce.Count(); cx++)
                {
                    EditVariables(ce.ElementAt(cx));
                }
                return;
            }
            else
            {
                var childElements = vars.Elements();

                for (int cx = 0; cx < childElements.Count(); cx++)
                {
                    if (childElements.ElementAt(cx).Name == "Constant")
                    {
                        string vs2 = "";
                        var xn1 = childElements.ElementAt(cx).Element("Name");
                        if (xn1 != null)
                        {
                            vs2 = xn1.Value;
                            if (vs2.Length > 0)
                            {
                                // The first character of the name is dropped without checking it
                                // is '$'. Only names that the reader stored are found, and a
                                // repeated name matches its first entry.
                                int vi = Variable.IndexOf(vs2.Substring(1, vs2.Length - 1));

                                if (vi >= 0)
                                {
                                    var xn2 = childElements.ElementAt(cx).Element("Value");
                                    if (xn2 != null)
                                    {
                                        // Setting the element's Value replaces the whole content
                                        // of the Value element with the current text, while its
                                        // attributes, such as Unit, stay as they are.
                                        xn2.Value = Value[vi];
                                    }
                                }
                            }
                        }

                    }
                }
                return;
            }
        }

        /// <summary>
        /// The document is loaded again from the template file instead of being kept from the first
        /// read, so structure changed on disk since loading is written out too. Only the values are
        /// taken from memory.
        /// </summary>
        public void SaveXmlTemplate(string Filename)
        {
            XDocument xmlDoc = XDocument.Load(templateFilename);

            if (xmlDoc != null)
            {
                EditVariables(xmlDoc.Root);
                xmlDoc.Save(Filename);
            }
        }



        /// <summary>
        /// nn2 falls through to the default branch and is saved as a text template, the same as
        /// galralia.
        /// </summary>
        public void Save(string Filename){
		// galralia, nn2 and any unlisted type are saved as text and need Lines from the text
		// reader. xml and xml2 go through the XML writer.
		switch (inputfiletype)
			{
			case InputFileType.galralia:
				SavennTemplate(Filename);
				break;
			case InputFileType.xml:
			case InputFileType.xml2:
				SaveXmlTemplate(Filename);
				break;
            default:
                SavennTemplate(Filename);
                break;
            }
        }

    }


}
