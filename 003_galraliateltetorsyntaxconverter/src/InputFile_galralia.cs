/*
 * Parses a keyword-based text input into five parallel lists indexed by line, then answers lookups
 * against it and trims it for output. FromText must run first: it splits lines holding two
 * assignments, then fills Keywords, Values, Comment and MarkedForDeletion with one entry per line.
 * The getters find a keyword inside a $section…$end_section block, or among the macro lines before
 * $simulation-dimension, and return its tokens reformatted and joined by ", ", falling back to
 * DefaultValue. Each lookup records the line it found in a shared index read by LastComment, and
 * can mark lines that DeleteMarkedLines later removes.
 */
using System.Collections.Generic;

namespace galralia_teltetor_syntax_converter
{
    class InputFile_galralia
    {
        /// <summary>
        /// Source lines after FromText; Keywords, Values, Comment and MarkedForDeletion hold one
        /// entry per line at the same index, and DeleteMarkedLines shrinks all five together.
        /// </summary>
        public List<string> Lines = new List<string>();
        public List<string> Keywords = new List<string>();
        public List<string> Values = new List<string>();
        public List<string> Comment = new List<string>();
        public List<bool> MarkedForDeletion = new List<bool>();
        private char[] LineDelim = new char[] { (char)13, (char)10 };
        private char[] SpaceDelim = new char[] { ' ' };
        /// <summary>
        /// Splits on tabs as well as spaces, since line text kept in Lines can still contain tabs.
        /// </summary>
        private char[] ArrDelim = new char[] { '\t', ' ' };
        /// <summary>
        /// Matches the ", " joiner used by the single-value getters, so the GetMultiple methods can
        /// split their result back into items.
        /// </summary>
        private string[] CommaSpaceDelim = new string[] { ", " };
        private string defaultValue = "";
        /// <summary>
        /// Index of the line found by the most recent lookup, or -1 after a failed one; LastComment
        /// reads it.
        /// </summary>
        private int line = -1;

        public InputFile_galralia()
        {

        }

        public void FromText(string[] InputFile)
        {
            int i, kwPos, nomarkPos, mark;
            string[] items;
            string s;

            Lines.Clear();
            Lines.AddRange(InputFile);
            Keywords.Clear();
            Values.Clear();
            Comment.Clear();
            MarkedForDeletion.Clear();

            // Break lines containing multiple '=' signs into two lines
            for (i = 0; i < Lines.Count; i++)
            {
                // Only the copy s has tabs turned into spaces, so the space scans below work on
                // it; Lines keeps its tabs unless the line is split.
                Lines[i] = Lines[i].TrimEnd();
                s = Lines[i].Replace("\t", " ");
                // '!' starts a comment; with none, the whole line counts, so '=' signs after a '!'
                // never cause a split.
                nomarkPos = s.IndexOf('!');
                if (nomarkPos < 0)
                    nomarkPos = s.Length;
                kwPos = s.IndexOf('=');
                if (kwPos >= 0 && kwPos <= nomarkPos)
                {
                    // Look for a second '=' before the comment
                    kwPos = s.IndexOf('=', kwPos + 1);
                    if (kwPos >= 0 && kwPos <= nomarkPos)
                    {
                        // Back from the second '=' over the spaces before it, then over its keyword.
                        kwPos--;
                        while (s[kwPos] == ' ' && kwPos > 0) kwPos--;
                        while (s[kwPos] != ' ' && kwPos > 0) kwPos--;
                        // For "a = 1 b = 2" the second '=' is at 8 and the scan stops on the space
                        // at 5, so this line becomes "a = 1" and " b = 2" is inserted next; the
                        // loop then visits the inserted line, so a third assignment is split off
                        // in turn.
                        Lines[i] = s.Substring(0, kwPos).TrimEnd();
                        Lines.Insert(i + 1, s.Substring(kwPos));
                    }
                }
            }

            // Split lines into keyword, value, and comment
            for (i = 0; i < Lines.Count; i++)
            {
                // Leading spaces are dropped so the first character decides whether the line is a
                // $ marker.
                s = Lines[i].TrimStart();
                kwPos = s.IndexOf('!');
                if (kwPos < 0)
                    Comment.Add("");
                else
                {
                    // A bare trailing '!' leaves no comment text; only the part before it is kept.
                    if (kwPos == s.Length - 1)
                    {
                        Comment.Add("");
                        s = s.Substring(0, kwPos).TrimEnd();
                    }
                    else
                    {
                        string comment = s.Substring(kwPos + 1).Replace("%", "$");
                        Comment.Add(comment);
                        s = s.Substring(0, kwPos).TrimEnd();
                    }
                }
                // Each line gets a false mark here, keeping MarkedForDeletion the same length as
                // Lines.
                MarkedForDeletion.Add(false);

                // Ensure there are spaces on both sides of the '=' if there is one
                mark = 0;
                bool foundEqual = false;
                foreach (char c in s)
                {
                    if (c == '=')
                    {
                        foundEqual = true;
                        break;
                    }
                    mark++;
                }
                // Padding the first '=' makes it a token of its own, e.g. "nx=10" becomes "nx =
                // 10" with items nx, =, 10.
                if (foundEqual)
                {
                    s = s.Insert(mark, " ");
                    s = s.Insert(mark + 2, " ");
                }
                items = s.Split(ArrDelim, System.StringSplitOptions.RemoveEmptyEntries);
                
                if (s == "")
                {
                    Keywords.Add("");
                    Values.Add("");
                }
                else if (s[0] == '$')
                {
                    // A line starting with '$' is a section marker such as $end_x; only its first
                    // token is kept, lowercased, because lookups compare exact lowercase strings.
                    Keywords.Add(items[0].ToLower());
                    Values.Add("");
                }
                else if (items.Length == 1)
                {
                    Keywords.Add("");
                    // A lone token, such as a continuation of a grid list, has no keyword.
                    Values.Add(s);
                }
                else if (items[1] == "=")
                {
                    if (items[0].IndexOf("$") == 0)
                        Keywords.Add(items[0]);
                    else
                        Keywords.Add(items[0].ToLower());
                    // The value is everything after the first '=', spaces inside it included; the
                    // getters split it later.
                    kwPos = s.IndexOf('=');
                    if (kwPos == s.Length - 1)
                        Values.Add("");
                    else
                        Values.Add(s.Substring(kwPos + 1).Trim());
                }
                else
                {
                    // Several tokens without a standalone '=' as the second item are kept whole as
                    // a keywordless value.
                    Keywords.Add("");
                    Values.Add(s);
                }
            }
        }

        /// <summary>
        /// Returned by the getters when a lookup fails; set it before a call to choose the
        /// fallback.
        /// </summary>
        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public string GetSingleValue(string section, string specifier, bool MarkForDeletion)
        {
            return GetSingleValue(section, specifier, MarkForDeletion, "", 0);
        }

        /// <summary>
        /// Finds specifier strictly between the section line and its $end_ line. With
        /// requiredKeyword given, the search is narrowed to the block that starts at the first
        /// requiredKeyword line whose value equals requiredValue and ends before the next
        /// requiredKeyword line, so repeated blocks within one section can be told apart.
        /// </summary>
        public string GetSingleValue(string section, string specifier, bool MarkForDeletion, string requiredKeyword, int requiredValue)
        {
            line = Keywords.IndexOf(section);
            if (line < 0)
                return defaultValue;
            int backup = -1;
            int endLine;
            int[] nextKW;
            string[] items;
            string s, q;
            double value;

            // The end marker is built from the section name without its first character, e.g.
            // $grid-specification ends at $end_grid-specification, and is searched only from the
            // section line on.
            endLine = Keywords.IndexOf("$end_" + section.Substring(1), line);
            if (endLine < 0)
            {
                line = -1;
                return defaultValue;
            }

            if (requiredKeyword != "")
            {
                do
                {
                    // A count of endLine - line - 1 limits the search to indexes line+1 to
                    // endLine-1.
                    line = Keywords.IndexOf(requiredKeyword, line + 1, endLine - line - 1);
                    if (line < 0)
                        return defaultValue;
                } while (Values[line] != requiredValue.ToString());
                // backup keeps the matched requiredKeyword line so it can be marked together with
                // the value.
                backup = line;
                int temp = Keywords.IndexOf(requiredKeyword, line + 1, endLine - line - 1);
                if (temp >= 0)
                    endLine = temp;
            }

            // Grid values may run over keywordless continuation lines, so the positions of all ten
            // grid keywords plus the end marker are collected to find where each list stops.
            nextKW = new int[11];
            if (section == "$grid-specification")
            {
                string[] kw = new string[10] { "grid-type", "x-grid-lines", "x-nodes", "x-grid-factors", "y-grid-lines", "y-nodes", "y-grid-factors", "z-grid-lines", "z-nodes", "z-grid-factors" };
                for (int i=0; i<10; i++)
                    nextKW[i] = Keywords.IndexOf(kw[i], line + 1, endLine - line - 1);
                nextKW[10] = endLine;
            }

            line = Keywords.IndexOf(specifier, line + 1, endLine - line - 1);
            if (line < 0)
                return defaultValue;

            if (section == "$grid-specification")
            {
                int nextLine = endLine;
                int thisLine = line;
                // nextLine becomes the nearest grid keyword after the found line, or the end
                // marker; -1 entries for absent keywords fail the > test.
                for (int i = 0; i < 11; i++)
                {
                    if (nextKW[i] > thisLine && nextKW[i] < nextLine)
                        nextLine = nextKW[i];
                }

                s = "";
                // Example: x-nodes at 12 and y-grid-lines at 15 join Values 12, 13 and 14, marking
                // all three when asked.
                for (int i = 0; i < nextLine-thisLine; i++)
                {
                    s = s + Values[line + i] + " ";
                    if (MarkForDeletion)
                        MarkedForDeletion[line + i] = true;
                }
                items = s.Split(ArrDelim, System.StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                if (MarkForDeletion)
                {
                    MarkedForDeletion[line] = true;
                    if (backup >= 0)
                        MarkedForDeletion[backup] = true;
                }
                // Outside the grid section only the found line's value is used, split on spaces.
                items = Values[line].Split(SpaceDelim, System.StringSplitOptions.RemoveEmptyEntries);
            }

            q = "";
            for (int i = 0; i < items.Length; i++)
            {
                // d or D exponent markers are read as E on a copy used only for parsing, so a word
                // that does not parse keeps its letters.
                s = items[i].Replace('d', 'E');
                s = s.Replace('D', 'E');
                // "2.E0" gets a digit after the point so it parses.
                s = s.Replace(".E", ".0E");
                // Items that do not parse keep their own text with '%' turned into '$'.
                q = items[i].Replace("%", "$");
                if (q != "")
                    items[i] = q;

                if (double.TryParse(s, out value))
                {
                    // Values from 1 up to 10 in magnitude, and zero, are rewritten plainly, e.g.
                    // "1.5d0" gives "1.5"; others keep their exponent text unless the exponent
                    // starts with 0.
                    if (value < 10 && value >= 1)
                        s = value.ToString();
                    if (value > -10 && value <= -1)
                        s = value.ToString();
                    if (value == 0)
                        s = value.ToString();
                    // "1.0d03" becomes "1.0E03", which parses to 1000, prints as "1000" and gains
                    // ".0" to give "1000.0"; "1.0d-03" has '-' after the E and stays "1.0E-03".
                    if (s.IndexOf("E") > -1 && s.IndexOf("E") + 1 < s.Length && s[s.IndexOf("E") + 1] == '0')
                    {
                        s = value.ToString();
                        if (s.IndexOf(".") == -1)
                            s += ".0";
                    }
                    items[i] = s;
                }
            }

            return string.Join(", ", items);
        }

        public string[] GetMultipleValues(string section, string specifier, bool MarkForDeletion)
        {
            string param = GetSingleValue(section, specifier, MarkForDeletion);
            // When the lookup fails this splits DefaultValue, so an empty default yields an empty
            // array.
            return param.Split(CommaSpaceDelim, System.StringSplitOptions.RemoveEmptyEntries);
        }

        public string[] GetMultipleValues(string section, string specifier, bool MarkForDeletion, string requiredKeyword, int requiredValue)
        {
            string param = GetSingleValue(section, specifier, MarkForDeletion, requiredKeyword, requiredValue);
            return param.Split(CommaSpaceDelim, System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Looks up a macro, a keyword defined before the $simulation-dimension line, which must
        /// exist. A leading '-' on specifer is removed for the lookup and later prefixed to every
        /// item, so "-len" with value "2.5 4" gives "-2.5, -4".
        /// </summary>
        public string GetSingleMacroValue(string specifer, bool MarkForDeletion)
        {
            bool multByMinus = false;
            int end = Keywords.IndexOf("$simulation-dimension", 0);
            if (end < 0)
            {
                line = -1;
                return defaultValue;
            }

            if (specifer.IndexOf("-") == 0)
            {
                specifer = specifer.Substring(1);
                multByMinus = true;
            }

            // Lowercased to match the keywords stored by FromText; searches indexes 0 to end-1.
            line = Keywords.IndexOf(specifer.ToLower(), 0, end);
            if (line < 0)
                return defaultValue;

            string[] items = Values[line].Split(SpaceDelim, System.StringSplitOptions.RemoveEmptyEntries);
            string s;
            double value;
            string q = "";
            for (int i = 0; i < items.Length; i++)
            {
                s = items[i].Replace('d', 'E');
                s = s.Replace('D', 'E');
                s = s.Replace(".E", ".0E");
                q = items[i].Replace("%", "$");
                if (q != "")
                    items[i] = q;

                if (double.TryParse(s, out value))
                {
                    if (value < 10 && value >= 1)
                        s = value.ToString();
                    if (value > -10 && value <= -1)
                        s = value.ToString();
                    if (value == 0)
                        s = value.ToString();
                    if (s.IndexOf("E") > -1 && s.IndexOf("E") + 1 < s.Length && s[s.IndexOf("E") + 1] == '0')
                    {
                        s = value.ToString();
                        if (s.IndexOf(".") == -1)
                            s += ".0";
                    }
                    items[i] = s;
                }

                // The sign is added as text after formatting, not by negating the number.
                if (multByMinus)
                    items[i] = "-" + items[i];
            }

            return string.Join(", ", items);
        }

        public string[] GetMultipleMacroValues(string specifier, bool MarkForDeletion)
        {
            string param = GetSingleMacroValue(specifier, MarkForDeletion);
            return param.Split(CommaSpaceDelim, System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Same lookup as GetSingleMacroValue, but a leading '-' is dropped without being applied,
        /// so "-len" and "len" return the same text.
        /// </summary>
        public string GetSingletrueMacroValue(string specifer, bool MarkForDeletion)
        {
            int end = Keywords.IndexOf("$simulation-dimension", 0);
            if (end < 0)
            {
                line = -1;
                return defaultValue;
            }

            if (specifer.IndexOf("-") == 0)
            {
                specifer = specifer.Substring(1);
            }

            line = Keywords.IndexOf(specifer.ToLower(), 0, end);
            if (line < 0)
                return defaultValue;

            string[] items = Values[line].Split(SpaceDelim, System.StringSplitOptions.RemoveEmptyEntries);
            string s;
            double value;
            string q = "";
            for (int i = 0; i < items.Length; i++)
            {
                s = items[i].Replace('d', 'E');
                s = s.Replace('D', 'E');
                s = s.Replace(".E", ".0E");
                q = items[i].Replace("%", "$");
                if (q != "")
                    items[i] = q;

                if (double.TryParse(s, out value))
                {
                    if (value < 10 && value >= 1)
                        s = value.ToString();
                    if (value > -10 && value <= -1)
                        s = value.ToString();
                    if (value == 0)
                        s = value.ToString();
                    if (s.IndexOf("E") > -1 && s.IndexOf("E") + 1 < s.Length && s[s.IndexOf("E") + 1] == '0')
                    {
                        s = value.ToString();
                        if (s.IndexOf(".") == -1)
                            s += ".0";
                    }
                    items[i] = s;
                }
            }

            return string.Join(", ", items);
        }

        public string[] GetMultipletrueMacroValues(string specifier, bool MarkForDeletion)
        {
            string param = GetSingletrueMacroValue(specifier, MarkForDeletion);
            return param.Split(CommaSpaceDelim, System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Comment of the line found by the latest lookup, or empty when that lookup failed or none
        /// has run; for grid lists spanning lines it is the keyword line's comment.
        /// </summary>
        public string LastComment
        {
            get
            {
                if (line < 0) return "";
                return Comment[line];
            }
        }

        /// <summary>
        /// Takes the leading run of blank or '!' lines as header text, rewriting '!' to '#' and '%'
        /// to '$' in Lines itself, and marks them for deletion. The scan stops before the last
        /// line, so at most Lines.Count - 1 lines are taken.
        /// </summary>
        public string[] ExtractHeaderComments()
        {
            int i = 0;
            // Appending "!" makes a blank line read as '!', so blank lines count as header lines.
            for (; (Lines[i].Trim() + "!")[0] == '!' && i < Lines.Count - 1; i++) ;
            string[] headerll = new string[i];
            for (int j = 0; j < i; j++)
            {
                Lines[j] = Lines[j].Replace("%", "$");
                Lines[j] = Lines[j].Replace("!", "#");
                headerll[j] = Lines[j];
                // Relies on FromText having run, so MarkedForDeletion has an entry for each line.
                MarkedForDeletion[j] = true;
            }
            return headerll;
        }

        public void MarkAllCommentsForDeletion()
        {
            for (int i = 0; i < Lines.Count; i++)
            {
                // Header lines rewritten by ExtractHeaderComments now start with '#' and are not
                // matched here, but they were already marked there.
                if ((Lines[i].Trim() + "!")[0] == '!')
                    MarkedForDeletion[i] = true;
            }
        }

        /// <summary>
        /// Marks a section marker and its end marker when they sit on adjacent lines, e.g. $output
        /// directly followed by $end_output. A section holding only marked lines is not caught
        /// until DeleteMarkedLines has run and this is called again.
        /// </summary>
        public void MarkEmptySectionsForDeletion()
        {
            for (int i = 0; i < Lines.Count - 1; i++)
            {
                string s = Keywords[i];
                // Length above 1 skips keywordless lines.
                if (s.Length > 1)
                {
                    if (Keywords[i + 1] == s[0] + "end_" + s.Substring(1))
                    {
                        MarkedForDeletion[i] = true;
                        MarkedForDeletion[i + 1] = true;
                    }
                }
            }
        }

        public void DeleteMarkedLines()
        {
            for (int i = 0; i < Lines.Count; i++)
            {
                if (MarkedForDeletion[i])
                {
                    // All five lists shrink at the same index to stay aligned. The index behind
                    // LastComment is not shifted, so after deletions it may point at another line.
                    Lines.RemoveAt(i);
                    Keywords.RemoveAt(i);
                    Values.RemoveAt(i);
                    Comment.RemoveAt(i);
                    MarkedForDeletion.RemoveAt(i);
                    // Stepping back rechecks this index, since RemoveAt moved the next line into
                    // it.
                    i--;
                }
            }
        }

    }
}
