/*
 * Loads numeric data from column text, plain number grids, VTK rectilinear XML (.vtr) or AVS field
 * (.fld) headers into one layout: Coord[axis, index] for the coordinates of each axis and
 * Value[variable, x, y, z] for the data. Each Read method parses its format, sizes and fills the
 * shared arrays and NoPoints, and then calls GetMinMax, which clamps values and computes the
 * statistics. GetMinMax therefore needs NoPoints and the arrays in place first. ReadAVS gets its
 * numbers through DataReaderBase subclasses, which stream values one at a time using skip, offset
 * and stride. Checksum and Export1DSlice work on whatever the last Read left behind.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
namespace evtalio
{
    /// <summary>
    /// Holds one loaded data set in public fields that callers read directly. A later Read call
    /// reallocates the arrays, and fields it does not set keep their old contents. Until a Read
    /// method has run, Coord and Value are null, so NofCoordDim and NofValueDim throw.
    /// </summary>
    public class SciData
    {
        /// <summary>
        /// Title text, built from comment lines and a .plt title (ReadASCII), a single array name
        /// (ReadVTR) or the label (ReadAVS). Multiple parts are joined with Environment.NewLine.
        /// </summary>
        public string Name = "";
        /// <summary>
        /// Point counts for x, y and z. Unused axes are held at 1, so the triple loops over Value
        /// run once along them. For column text, only NoPoints[0] varies.
        /// </summary>
        public int[] NoPoints = new int[3];
        /// <summary>
        /// Indexed [axis, point]. The second dimension is sized to the longest axis, so for a
        /// shorter axis only the first NoPoints[axis] entries are filled and the rest stay 0.
        /// </summary>
        public double[,] Coord;
        /// <summary>
        /// Indexed [variable, x, y, z] with sizes NoPoints[0..2]. Column text uses 1 for both y and
        /// z.
        /// </summary>
        public double[,,,] Value;
        /// <summary>
        /// Taken from Coord's first dimension, not from the local counts in ReadASCII.
        /// Single-column text therefore reports 1, because a generated index row is stored there.
        /// </summary>
        public int NofCoordDim {get {return Coord.GetLength(0);}}
	    public int NofValueDim {get {return Value.GetLength(0);}}
        /// <summary>
        /// GetMinMax fills all the Min/Max arrays. A MinPositive entry starts at 1.0 and only drops
        /// for values strictly between 0 and 1.0, so {0, 3, 5} gives 1.0 and {0.2, 3} gives 0.2.
        /// </summary>
        public double[] CoordMin;
        public double[] ValueMin;
        public double[] CoordMinPositive;
        public double[] ValueMinPositive;
        public double[] CoordMax;
        public double[] ValueMax;
        /// <summary>
        /// Set by GetMinMax when any value of any variable is exactly 0.
        /// </summary>
        public bool ContainsValueZero;
        public string[] CoordName;
        public string[] ValueName;
        /// <summary>
        /// GetMinMax clamps every value into [MinDataValue, MaxDataValue] in place before it
        /// computes statistics.
        /// </summary>
        public const double MaxDataValue = 6.338253001141147e+28;
        public const double MinDataValue = -6.338253001141147e+28;

        /// <summary>
        /// Set to the full path by each Read method. Export1DSlice writes its file name into the
        /// slice header.
        /// </summary>
        private string filename;
        public string Filename { get { return filename; } }
        private char[] LineDelim = new char[] { '\r', '\n' };
        private char[] SpaceDelim = new char[] {' '};
        private char[] SpaceCommaDelim = new char[] {' ', ','};
        /// <summary>
        /// Tried in this order: tab, space, comma, semicolon. The first one that splits a line into
        /// parseable numbers becomes the delimiter for the whole file.
        /// </summary>
        private char[] PossibleNumberDelim = new char[] { '\t', ' ', ',' , ';'};
        /// <summary>
        /// Length of NoPoints. ReadASCII resets axes 1 and 2 to 1 up to this bound.
        /// </summary>
        private const int MaxCoordDim = 3;

        /// <summary>
        /// Reads the whole file as ASCII and splits it on CR and LF with empty entries removed.
        /// CRLF pairs and blank lines therefore leave no entries, and indices into the result count
        /// only non-blank lines. The share flags let the file be read while another process holds
        /// it open for writing or deleting.
        /// </summary>
        private string[] ReadFileToStringArray(string Filename)
        {
            StreamReader infile = new StreamReader(File.Open(Filename, FileMode.Open, FileAccess.Read,
                                                             FileShare.Read | FileShare.Write | FileShare.Delete), Encoding.ASCII);
            try
            {
                return infile.ReadToEnd().Split(LineDelim, StringSplitOptions.RemoveEmptyEntries);
            }
            finally
            {
                infile.Close();
            }
        }

        /// <summary>
        /// Column text: the first column is the coordinate and the rest are values, unless there is
        /// only one column. Lines before the first numeric line become Name. The line just before
        /// it may instead give the column names.
        /// </summary>
        public void ReadASCII(string Filename)
        {
            filename = Path.GetFullPath(Filename);

            int NofCoordDim;
            int NofValueDim;
            char[] NumberDelim = new char[1];

            string[] FileTextArray = ReadFileToStringArray(filename);
            // Because blank lines are already removed, a file holding only line breaks also lands
            // here.
            if (FileTextArray.Length == 0) { throw new Exception("File is empty."); }

            // Determine NumberDelim
            if (FileTextArray.Length == 1) // only one row: try to find NumberDelim
            {
                // A lone line is treated as one number per entry. For "1,2,3", tab and space find
                // no delimiter, comma yields 3, and the array becomes "1","2","3". The search
                // below then takes the single-number branch, giving one value column with three
                // points.
                foreach (char delim in PossibleNumberDelim)
                    if (TryParseLine(FileTextArray[0], delim) > 0)
                    {
                        NumberDelim[0] = delim;
                        FileTextArray = FileTextArray[0].Split(NumberDelim, StringSplitOptions.RemoveEmptyEntries);
                        break;
                    }
            }
            // Bounds the allocation of Coord and Value. Entries past the parsed point count stay
            // unused, and NoPoints[0] records how many were filled.
            int TotalNumLines = FileTextArray.Length;

            Name = "";
            NoPoints[0] = 0;
            for (int i = 1; i < MaxCoordDim; i++) { NoPoints[i] = 1; }

            // Find first line with numbers. Also determines NumberDelim
            int FirstNumberLine = -1;
            int l = 0;			// length of TempArr
            int CurrLineNum = 0;	// current line
            do
            {
                // TryParseLine returns 0 for a line that lacks the delimiter, even if it is one
                // valid number. That case is tested separately just below.
                foreach (char delim in PossibleNumberDelim)
                {
                    l = TryParseLine(FileTextArray[CurrLineNum], delim);
                    if (l > 0)
                    {
                        FirstNumberLine = CurrLineNum;
                        NumberDelim[0] = delim;
                        break;
                    }
                }
                // A line holding one number and no delimiter gets '\r' as its delimiter. Lines
                // never contain '\r' after the split above, so each data line later splits into
                // exactly its whole text.
                if (l == 0 && double.TryParse(FileTextArray[CurrLineNum], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double val))
                {
                    l = 1;
                    FirstNumberLine = CurrLineNum;
                    NumberDelim[0] = '\r';
                }
                CurrLineNum++;
                // The search is limited to the first 10 lines and ends at the last line.
                if ((l == 0) && ((CurrLineNum == 11) || (CurrLineNum == TotalNumLines)))
                {
                    throw new Exception("No data lines found");
                }
            } while (l == 0);

            // One number per line means no coordinate column, and point indices are generated
            // later. Otherwise the first column is the coordinate: "0.1\t2\t3" gives l = 3, one
            // coordinate and NofValueDim = 2.
            if (l == 1)
            {
                NofCoordDim = 0;
                NofValueDim = 1;
                CoordName = new string[1];
                CoordName[0] = "Unknown (no coordinate values)";
                // Holds one row even though the local NofCoordDim is 0. The data loop fills it
                // with 0, 1, 2, … so GetMinMax and callers still have an x axis.
                Coord = new double[1, TotalNumLines];
                CoordMin = new double[1];
                CoordMax = new double[1];
                CoordMinPositive = new double[1];
            }
            else
            {
                NofCoordDim = 1;
                NofValueDim = l - 1;
                CoordName = new string[NofCoordDim];
                CoordName[0] = "";
                Coord = new double[NofCoordDim, TotalNumLines];
                CoordMin = new double[NofCoordDim];
                CoordMax = new double[NofCoordDim];
                CoordMinPositive = new double[NofCoordDim];
            }
            ValueName = new string[NofValueDim];
            Value = new double[NofValueDim, TotalNumLines, 1, 1];
            ValueMin = new double[NofValueDim];
            ValueMax = new double[NofValueDim];
            ValueMinPositive = new double[NofValueDim];

            // try to read .plt file
            if (File.Exists(Path.ChangeExtension(Filename, ".plt")))
            {
                var PltTextArray = ReadFileToStringArray(Path.ChangeExtension(Filename, ".plt"));

                if (PltTextArray[0] != "plot2d") { throw new Exception(".plt files only supported for plot2d"); }
                if (NofCoordDim != 1) { throw new Exception(".plt files only supported for one independent variable"); }
                Name = PltTextArray[2];
                CoordName[0] = PltTextArray[3];
                for (int i = 0; i < NofValueDim; i++) { ValueName[i] = PltTextArray[4]; }
                if ((PltTextArray[7].Trim().ToLower() == "legend"))
                {
                    int LegendValues = 0;
                    int.TryParse(PltTextArray[8], out LegendValues);
                    // The names are read from index 9 on.
                    if ((LegendValues == NofValueDim) && (PltTextArray.Length >= 9 + NofValueDim))
                        for (int i = 0; i < NofValueDim; i++) { ValueName[i] = PltTextArray[i + 9]; }
                }
            }

            // get comment line
            int j = 0;
            while (j < (FirstNumberLine - 1))
            {
                if (Name != "")
                    Name += Environment.NewLine;
                Name += FileTextArray[j].Trim();
                j++;
            }

            string[] LineArr;
            // get header line
            if (FirstNumberLine > 0)
            {
                // The header is split with the data delimiter. "x y" over two columns names them
                // directly. "# x y" with a space delimiter gives three tokens, and the leading
                // marker token is dropped. In '\r' mode the whole line is one token and becomes
                // the value name. Any other token count sends the line to Name instead.
                LineArr = FileTextArray[FirstNumberLine - 1].Split(NumberDelim, StringSplitOptions.RemoveEmptyEntries);
                if (LineArr.Length == NofCoordDim + NofValueDim)
                {
                    for (int i = 0; i < NofCoordDim; i++) { CoordName[i] = LineArr[i]; }
                    for (int i = 0; i < NofValueDim; i++) { ValueName[i] = LineArr[NofCoordDim + i]; }
                }
                else
                {
                    if ((LineArr.Length == NofCoordDim + NofValueDim + 1) && (LineArr[0].Contains("//") || LineArr[0].Contains("#")))
                    {
                        string[] LineArr2 = new string[LineArr.Length - 1];
                        Array.Copy(LineArr, 1, LineArr2, 0, LineArr.Length - 1);
                        for (int i = 0; i < NofCoordDim; i++) { CoordName[i] = LineArr2[i]; }
                        for (int i = 0; i < NofValueDim; i++) { ValueName[i] = LineArr2[NofCoordDim + i]; }
                    }
                    else
                    {
                        if (Name != "")
                            Name += Environment.NewLine;
                        Name += FileTextArray[FirstNumberLine - 1].Trim();
                    }
                }
            }
            // get data lines
            try
            {
                int i = FirstNumberLine;
                int CurrNoPoints = 0;
                while (i < TotalNumLines)
                {
                    // A line made only of delimiters yields no tokens and adds no point. Any other
                    // line must have exactly the column count. A token that fails to parse throws
                    // from double.Parse and reaches the catch below.
                    LineArr = FileTextArray[i].Split(NumberDelim, StringSplitOptions.RemoveEmptyEntries);
                    if (LineArr.Length != 0)
                    { // check if values have been put into Temparr - as read from infile. Ignore numberdelim at end of line
                        if (LineArr.Length != (NofCoordDim + NofValueDim)) { throw new Exception("Wrong number of entries in line " + (i + 1).ToString()); } // not enough / too many values. Fix data file
                        // With no coordinate column, the x coordinate is the 0-based point index.
                        if (NofCoordDim == 0)
                        { Coord[0, CurrNoPoints] = CurrNoPoints; }
                        else
                        { for (int k = 0; k < NofCoordDim; k++) { Coord[k, CurrNoPoints] = double.Parse(LineArr[k], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture); } }
                        for (int k = 0; k < NofValueDim; k++) { Value[k, CurrNoPoints, 0, 0] = double.Parse(LineArr[NofCoordDim + k], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture); }
                        CurrNoPoints++;
                    }
                    i++;
                }

                // Set only after every line parsed, so statistics cover exactly the filled points.
                NoPoints[0] = CurrNoPoints;
                GetMinMax();
            }
            catch
            {
                // A failed read leaves NoPoints[0] at 0, so loops up to it see no points, even
                // though the arrays were already reallocated.
                NoPoints[0] = 0;
                throw;
            }
        }

        /// <summary>
        /// Each non-blank line is a row and each token a column. x is the 1-based column number, y
        /// the 1-based row number, and the data go to Value[0, column, row, 0]. For two lines "1 2
        /// 3", NoPoints becomes {3, 2, 1}, Coord row 0 is 1, 2, 3 and row 1 is 1, 2.
        /// </summary>
        public void ReadMatrix(string Filename)
        {
            try
            {
                filename = Path.GetFullPath(Filename);
                int NofCoordDim = 2;
                int NofValueDim = 1;

                string[] FileTextArray = ReadFileToStringArray(filename);
                int TotalNumLines = FileTextArray.Length;
                int TotalNumCol = 0;
                char[] NumberDelim = new char[1];
                string[] WordArr;

                // Determine NumberDelim
                foreach (char delim in PossibleNumberDelim)
                {
                    // Only the first line decides the delimiter and the column count. Every later
                    // row is held to both.
                    TotalNumCol = TryParseLine(FileTextArray[0], delim);
                    if (TotalNumCol > 0)
                    {
                        NumberDelim[0] = delim;
                        break;
                    }
                }
                // A first line holding one number makes a single-column matrix, using the '\r'
                // trick described in ReadASCII.
                if (TotalNumCol == 0 && double.TryParse(FileTextArray[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double val)) // check if value is just a single number
                {
                    TotalNumCol = 1;
                    NumberDelim[0] = '\r';
                }
                if (TotalNumCol == 0)
                    throw new Exception("No data lines found");

                CoordName = new string[NofCoordDim];
                CoordName[0] = "horizontal";
                CoordName[1] = "vertical";
                Coord = new double[NofCoordDim, TotalNumCol];
                CoordMin = new double[NofCoordDim];
                CoordMax = new double[NofCoordDim];
                CoordMinPositive = new double[NofCoordDim];
                ValueMinPositive = new double[NofValueDim];
                ValueName = new string[NofValueDim];
                ValueName[0] = "value";
                ValueMin = new double[NofValueDim];
                ValueMax = new double[NofValueDim];
                NoPoints[0] = TotalNumCol;
                NoPoints[1] = TotalNumLines;
                NoPoints[2] = 1;
                // Both axes share one Coord array, so its length is the larger of the column and
                // row counts.
                Coord = new double[NofCoordDim, Math.Max(NoPoints[0], NoPoints[1])];
                Value = new double[NofValueDim, NoPoints[0], NoPoints[1], NoPoints[2]];

                int i, j, k;
                for (i = 0; i < NoPoints[0]; i++) { Coord[0, i] = i + 1; }
                for (j = 0; j < NoPoints[1]; j++)
                {
                    Coord[1, j] = j + 1;
                    WordArr = FileTextArray[j].Split(NumberDelim, StringSplitOptions.RemoveEmptyEntries);
                    // Every row must have as many tokens as the first. The 1-based line number
                    // goes into the message.
                    if (WordArr.Length != TotalNumCol) { throw new Exception("Wrong number of entries in line " + (j + 1).ToString()); } // not enough / too many values. Fix data file
                    for (k = 0; k < TotalNumCol; k++) { Value[0, k, j, 0] = double.Parse(WordArr[k], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture); }
                }
                GetMinMax();
            }
            catch
            {
                NoPoints[0] = 0;
                throw;
            }
        }

        /// <summary>
        /// Coordinate statistics cover the first NoPoints[i] entries of each Coord row, so every
        /// row needs at least one point because Coord[i, 0] seeds min and max. Value statistics
        /// cover the whole NoPoints box and start from the extreme doubles, so an empty box leaves
        /// ValueMin at double.MaxValue and ValueMax at double.MinValue.
        /// </summary>
        private void GetMinMax()
        {
            ContainsValueZero = false;
            for (int i = 0; i < CoordMin.Length; i++)
            {
                CoordMin[i] = Coord[i, 0];
                CoordMax[i] = Coord[i, 0];
                CoordMinPositive[i] = 1.0;
                // Worked case: a row {3, -1, 0.5} gives CoordMin -1, CoordMax 3 and
                // CoordMinPositive 0.5.
                for (int j = 1, J = NoPoints[i]; j < J; j++)
                {
                    if (Coord[i, j] > CoordMax[i]) { CoordMax[i] = Coord[i, j]; }
                    if (Coord[i, j] < CoordMin[i]) { CoordMin[i] = Coord[i, j]; }
                    if (Coord[i, j] < CoordMinPositive[i] && Coord[i, j] > 0) { CoordMinPositive[i] = Coord[i, j]; }
                }
            }
            for (int i = 0; i < ValueMin.Length; i++)
            {
                ValueMin[i] = double.MaxValue;
                ValueMax[i] = double.MinValue;
                ValueMinPositive[i] = 1.0;

                for (int j = 0, J = NoPoints[0]; j < J; j++)
                {
                    for (int k = 0, K = NoPoints[1]; k < K; k++)
                    {
                        for (int l = 0, L = NoPoints[2]; l < L; l++)
                        {
                            // Clamping happens before the comparisons and writes back into Value,
                            // so stored data and statistics both reflect the clamped numbers.
                            if (Value[i, j, k, l] > MaxDataValue)
                            {   // Limit maximum data value
                                Value[i, j, k, l] = MaxDataValue;
                            }
                            if (Value[i, j, k, l] < MinDataValue)
                            {   // Limit minimum data value
                                Value[i, j, k, l] = MinDataValue;
                            }
                            if (Value[i, j, k, l] > ValueMax[i]) { ValueMax[i] = Value[i, j, k, l]; }
                            if (Value[i, j, k, l] < ValueMin[i]) { ValueMin[i] = Value[i, j, k, l]; }
                            if ((Value[i, j, k, l] < ValueMinPositive[i]) && (Value[i, j, k, l] > 0)) { ValueMinPositive[i] = Value[i, j, k, l]; }

                            if ((ContainsValueZero == false) && (Value[i, j, k, l] == 0)) { ContainsValueZero = true; }
                        }
                    }
                }
            }
        }

        // mathematical checksum for old data comparison with scidata, as some older scidata libraries did not work properly
        public double Checksum()
        {
            // Each value is mapped to (v - min) / (max - min), so it lies in [0, 1]. The results
            // are summed over all variables and points and divided by the total point count. For
            // one variable {2, 4, 6}, this gives (0 + 0.5 + 1) / 3 = 0.5. The 1E-40 floor makes a
            // constant array add 0 per point instead of dividing by zero.
            double Sum = 0;
            int TotalNofPoints = 0;
            for (int i = 0; i < ValueMin.Length; i++)
            {	// sum up all values
                double Min = ValueMin[i];
                double MinMaxDiff = ValueMax[i] - ValueMin[i];
                if (MinMaxDiff < 1E-40) { MinMaxDiff = 1E-40; }
                if (MinMaxDiff > 0)
                {	//if the values are introduced into the double variable Sum which has values up to ~e+37, inaccuracies are observed when summing then , so that the results are not unique anymore --> normalisation of the sums
                    int I = NoPoints[0];
                    int J = NoPoints[1];
                    int K = NoPoints[2];
                    for (int j = 0; j < I; j++)
                        for (int k = 0; k < J; k++)
                            for (int l = 0; l < K; l++)
                                Sum += (Value[i, j, k, l] - Min) / MinMaxDiff;
                    TotalNofPoints += I * J * K;
                }
            }
            if (TotalNofPoints > 0)
                return Sum / TotalNofPoints;
            else
                return 0;
        }

        /// <summary>
        /// Every token must parse, or the result is 0. Empty tokens are removed, so "1;2;" with ';'
        /// returns 2 while "1;2;x" returns 0. Callers handle a lone number without a delimiter on
        /// their own.
        /// </summary>
        private int TryParseLine(string Line, char NumberDelim)
        {	// Line is examined to see if it contains numbers eparated by NumberDelim.
            // if yes - returns number of these values found, if not - returns 0
            if (Line.IndexOf(NumberDelim) < 0) { return 0; } // line cannot contain more than one value without delimiter

            char[] Delim = new char[] { NumberDelim };
            string[] WordArr = Line.Split(Delim, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < WordArr.Length; i++)
            {
                // Parsing is invariant-culture here, as the data lines are read later.
                if (!double.TryParse(WordArr[i], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double val)) { return 0; }	// Line contains not a valid number
            }
            return WordArr.Length;	// all words can be parsed as double
        }

        /// <summary>
        /// Reads the .vtr file twice. The first pass counts the coordinate arrays that have more
        /// than one entry (n) and the non-coordinate DataArray elements, and records the token
        /// count of the last of those. The second pass stores each value array's name and tokens.
        /// Coordinates are then parsed, and values are reordered from the flat file order into
        /// Value.
        /// </summary>
        public void ReadVTR(string FilenameWithExtension)
        {
            Name = "";
            string FieldFileName = FilenameWithExtension;

            filename = Path.GetFullPath(FieldFileName);
            if (!File.Exists(FieldFileName)) { throw new Exception(".vtr file not found"); }
            ReadFileToStringArray(FieldFileName); // reads the whole file, XmlReader does basically the same thing except it parses everything

            // A single placeholder entry stands in for an axis that is absent. That axis then gets
            // NoPoints 1 and is not counted in n.
            string[] WordArrayX = new string[1] { " " }; // array of X coordinates
            string[] WordArrayY = new string[1] { " " };
            string[] WordArrayZ = new string[1] { " " };
            string[] TempArray = new string[1] { " " };
            int n = 0;
            int NoVals = 0;
            int m = 0;
            string[] nameslist;


            // Reads every element. Only DataArray start tags with a Name attribute are used, and
            // the attribute decides whether the array is a coordinate axis.
            using (XmlReader reader = XmlReader.Create(FieldFileName))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement() && reader.Name == "DataArray")
                    {
                        string paramName = reader["Name"];

                        if (paramName == "X_COORDINATES")
                        {
                            // Read moves to the text node inside DataArray, and its value holds
                            // the numbers. XML parsing turns line ends into '\n', so the three
                            // separators cover the usual layouts.
                            if (reader.Read())
                            {
                                string temp = reader.Value.Trim();
                                var delim = new string[3] { "\t", " ", "\n" };
                                WordArrayX = temp.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                            }
                            if (WordArrayX.Length != 1)
                                n = n + 1;
                        }

                        if (paramName == "Y_COORDINATES")
                        {
                            if (reader.Read())
                            {
                                string temp = reader.Value.Trim();
                                var delim = new string[3] { "\t", " ", "\n" };
                                WordArrayY = temp.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                            }
                            if (WordArrayY.Length != 1)
                                n = n + 1;
                        }
                        if (paramName == "Z_COORDINATES")
                        {
                            if (reader.Read())
                            {
                                string temp = reader.Value.Trim();
                                var delim = new string[3] { "\t", " ", "\n" };
                                WordArrayZ = temp.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                            }
                            if (WordArrayZ.Length != 1)
                                n = n + 1;
                        }

                        if ((paramName != "X_COORDINATES") && (paramName != "Y_COORDINATES") && (paramName != "Z_COORDINATES"))
                        {
                            if (reader.Read())
                            {
                                string temp = reader.Value.Trim();
                                var delim = new string[3] { "\t", " ", "\n" };
                                TempArray = temp.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                            }
                            // nextnext is sized by m, the token count of the last value array
                            // read. Every value array must therefore hold no more tokens than that
                            // one for the copy in the second pass to fit.
                            m = TempArray.Length;

                            NoVals++;
                        }
                    }
                }
            }

            nameslist = new string[NoVals];
            string[,] nextnext = new string[NoVals, m];

            // Now we have info on dimensional variables (WordArray X,Y,Z), How many coordinate values (n), and number of value variables (NoVals)

            NoVals = 0;
            // The second pass reuses NoVals as the write index into nameslist and nextnext, in
            // document order.
            using (XmlReader reader2 = XmlReader.Create(FieldFileName))
            {
                while (reader2.Read())
                {
                    if (reader2.IsStartElement() && reader2.Name == "DataArray")
                    {
                        string paramName = reader2["Name"];

                        if ((paramName != "X_COORDINATES") && (paramName != "Y_COORDINATES") && (paramName != "Z_COORDINATES"))
                        {
                            // Overwritten by each value array, so after the loop it holds the last
                            // name. Below it is kept only when there was exactly one value array.
                            Name = paramName;
                            nameslist[NoVals] = paramName;
                            if (reader2.Read())
                            {
                                string temp = reader2.Value.Trim();
                                var delim = new string[3] { "\t", " ", "\n" };
                                TempArray = temp.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                            }
                            for (int i = 0; i < TempArray.Length; i++) { nextnext[NoVals, i] = TempArray[i];}
                            NoVals++;

                        }
                    }
                }
            }

            if (NoVals != 1)
                Name = "";

            // Axis sizes come from the coordinate token counts, so a missing axis counts as 1.
            NoPoints[0] = WordArrayX.Length; NoPoints[1] = WordArrayY.Length; NoPoints[2] = WordArrayZ.Length;
            int TotalNumValueArrays = NoVals;

            ValueMin = new double[TotalNumValueArrays];
            ValueMax = new double[TotalNumValueArrays];
            // One Coord row per counted axis, long enough for the longest axis.
            Coord = new double[n, Math.Max(NoPoints[2], Math.Max(NoPoints[0], NoPoints[1]))]; //total size of largest of the X,Y,Z matrices
            CoordMin = new double[n];
            CoordMax = new double[n];
            CoordMinPositive = new double[n];
            ValueMinPositive = new double[TotalNumValueArrays];
            ValueName = new string[TotalNumValueArrays];
            ValueName = nameslist;
            Value = new double[TotalNumValueArrays, NoPoints[0], NoPoints[1], NoPoints[2]]; //number of point in X,Y,Z columns, and num in field values.
            CoordName = new string[n];

            // A 1D file has only the first name.
            CoordName[0] = "horizontal";
            if (n > 1) CoordName[1] = "vertical";

            // Row i is filled from X, Y or Z in that order, so the counted axes are expected to
            // come from the leading axes.
            for (int i = 0; i < n; i++) // for each coordinate
            {
                for (int j = 0; j < NoPoints[i]; j++)
                {
                    if (i == 0)
                        Coord[i, j] = Convert.ToDouble(WordArrayX[j], System.Globalization.CultureInfo.InvariantCulture);
                    if (i == 1)
                        Coord[i, j] = Convert.ToDouble(WordArrayY[j], System.Globalization.CultureInfo.InvariantCulture);
                    if (i == 2)
                        Coord[i, j] = Convert.ToDouble(WordArrayZ[j], System.Globalization.CultureInfo.InvariantCulture);

                }
            }

            for (int i = 0; i < TotalNumValueArrays; i++)
            {// for each value array, what value is in each cell.
                for (int k = 0; k < NoPoints[2]; k++)
                {
                    for (int j = 0; j < NoPoints[1]; j++)
                    {
                        for (int l = 0; l < NoPoints[0]; l++)
                        {
                            // The file stores values with x fastest, then y, then z: index =
                            // k·ny·nx + j·nx + l. With nx = 3 and ny = 2, point (x = 1, y = 1, z =
                            // 0) is token 1·3 + 1 = 4.
                            Value[i, l, j, k] = Convert.ToDouble(nextnext[i, k * NoPoints[1] * NoPoints[0] + j * NoPoints[0] + l], System.Globalization.CultureInfo.InvariantCulture); // here iterate through each dimension, finding the values in the fields array
                        }
                    }
                }
            }

            GetMinMax();
        }

        

        /// <summary>
        /// Parses the AVS header into a key/value dictionary. It then checks ndim, veclen, field
        /// and data, sizes the arrays from dim1..dimN, and pulls coordinates and values from the
        /// referenced files through AsciiReader or BinReader.
        /// </summary>
        public void ReadAVS(string FilenameWithExtension)
        {
            string coordstr;
            string FieldFileName = FilenameWithExtension;

            filename = Path.GetFullPath(FieldFileName);

            if (!File.Exists(FieldFileName)) { throw new Exception(".fld file not found"); }
            string[] TextArray = ReadFileToStringArray(FieldFileName);

            if (TextArray[0].Substring(0, 5) != "# AVS") { throw new Exception("File is not an AVS field file"); }

            Dictionary<string, string> paramList = new Dictionary<string, string>();
            string tempstr;
            int pos;
            string[] WordArr;
            string key, value;

            for (int i = 0; i < TextArray.Length; i++)
            {
                // remove comments and white space
                tempstr = TextArray[i];
                // Everything from '#' on is a comment and is dropped.
                pos = tempstr.IndexOf('#');
                if (pos >= 0) { tempstr = tempstr.Substring(0, pos).Trim(); }
                // Lines like "coord 1 file=x.dat filetype=ascii" produce keys "coord1file" and
                // "coord1filetype". A token with no '=' or an empty value is glued onto the next
                // one. So "file=" "x.dat", "file" "=x.dat" and "file" "=" "x.dat" all end up as
                // "file=x.dat".
                if (tempstr.StartsWith("coord", StringComparison.InvariantCultureIgnoreCase) || tempstr.StartsWith("variable", StringComparison.InvariantCultureIgnoreCase))
                {
                    WordArr = tempstr.Split(SpaceDelim, StringSplitOptions.RemoveEmptyEntries);
                    if (WordArr.Length > 2)
                    {
                        coordstr = WordArr[0].ToLower() + WordArr[1];
                        for (int j = 2; j < WordArr.Length; j++)
                        {
                            pos = WordArr[j].IndexOf('=');
                            value = WordArr[j].Substring(pos + 1).Trim();
                            if ((pos < 0) || (value == ""))
                            {
                                if ((j + 1) < WordArr.Length)
                                { WordArr[j + 1] = WordArr[j] + WordArr[j + 1]; }
                            }
                            else
                            {
                                key = coordstr + WordArr[j].Substring(0, pos).Trim().ToLower();
                                paramList[key] = value;
                            }
                        }
                    }
                }
                else
                {
                    // A plain "key=value" line is lower-cased on the key. Repeats append with a
                    // space, so two label lines "a" and "b" become "a b", which the multi-variable
                    // label split below separates again. A line starting with '=' is ignored.
                    pos = tempstr.IndexOf('=');
                    if (pos > 0)
                    {
                        key = tempstr.Substring(0, pos).Trim().ToLower();
                        value = tempstr.Substring(pos + 1).Trim();
                        if (paramList.ContainsKey(key))
                        {
                            paramList[key] = paramList[key] + " " + value;
                        }
                        else
                        {
                            paramList[key] = value;
                        }
                    }
                }
            }

            NoPoints[0] = 0;
            for (int i = 1; i < 3; i++) { NoPoints[i] = 1; }

            // Missing keys throw KeyNotFoundException from the dictionary, and non-numeric values
            // throw from int.Parse.
            int NofCoordDim = int.Parse(paramList["ndim"]);
            if ((NofCoordDim < 1) || (NofCoordDim > 3)) { throw new Exception("ndim value out of range in fld file"); }
            int NofValueDim = int.Parse(paramList["veclen"]);
            if (NofValueDim < 1) { throw new Exception("veclen value must be positive"); }
            if (paramList["field"].ToLower() != "rectilinear") { throw new Exception("Only rectilinear fields supported"); }


            string valueType = paramList["data"].ToLower();
            NumberFormat numberType;
            // float and single read as 4-byte values, double as 8-byte. Any other type is
            // rejected.
            if ((valueType == "float") || (valueType == "single")) { numberType = NumberFormat.Float; }
            else if (valueType == "double") { numberType = NumberFormat.Double; }
            else { throw new Exception("data type " + valueType + " not supported"); }

            int maxPoints = 0;
            // Axes beyond ndim keep NoPoints 1. maxPoints sizes the shared Coord row length.
            for (int i = 0; i < NofCoordDim; i++)
            {
                NoPoints[i] = int.Parse(paramList["dim" + (i + 1).ToString()]);
                if (NoPoints[i] > maxPoints) { maxPoints = NoPoints[i]; }
                if (NoPoints[i] < 1) { throw new Exception("dim" + (i + 1).ToString() + " value must be positive"); }
            }

            CoordName = new string[NofCoordDim];
            CoordMin = new double[NofCoordDim];
            CoordMax = new double[NofCoordDim];
            CoordMinPositive = new double[NofCoordDim];
            ValueName = new string[NofValueDim];
            ValueMin = new double[NofValueDim];
            ValueMax = new double[NofValueDim];
            ValueMinPositive = new double[NofValueDim];
            Coord = new double[NofCoordDim, maxPoints];
            Value = new double[NofValueDim, NoPoints[0], NoPoints[1], NoPoints[2]];

            for (int i = 0; i < NofValueDim; i++) { ValueName[i] = ""; }
            for (int i = 0; i < NofCoordDim; i++) { CoordName[i] = ""; }


            // A single variable uses the whole label as both Name and its value name. Several
            // variables split the label on spaces and commas. Extra labels are dropped, and
            // variables without one keep "".
            if (NofValueDim == 1)
            {
                Name = paramList["label"];
                ValueName[0] = Name;
            }
            else
            {
                string[] labelarr = paramList["label"].Split(SpaceCommaDelim, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < Math.Min(labelarr.Length, NofValueDim); i++) { ValueName[i] = labelarr[i]; }
            }

            // Relative data file names that do not resolve from the current directory are looked
            // up in this directory by DataReaderBase.
            string fldDirectory = Path.GetDirectoryName(FilenameWithExtension);
            string filetype;
            for (int i = 0; i < NofCoordDim; i++)
            {
                coordstr = "coord" + (i + 1).ToString();
                filetype = paramList[coordstr + "filetype"].ToLower();
                DataReaderBase theReader;
                // ascii uses skip as whole lines and offset as tokens. binary uses skip as bytes
                // and no offset. unformatted needs no skip key and always skips a fixed 4 bytes.
                // All three take stride from the header.
                if (filetype == "ascii")
                {
                    theReader = new AsciiReader(paramList[coordstr + "file"], fldDirectory, int.Parse(paramList[coordstr + "skip"]), int.Parse(paramList[coordstr + "offset"]), int.Parse(paramList[coordstr + "stride"]), numberType);
                }
                else if (filetype == "binary")
                {
                    theReader = new BinReader(paramList[coordstr + "file"], fldDirectory, int.Parse(paramList[coordstr + "skip"]), 0, int.Parse(paramList[coordstr + "stride"]), numberType);
                }
                else if (filetype == "unformatted")
                {
                    theReader = new BinReader(paramList[coordstr + "file"], fldDirectory, 4, 0, int.Parse(paramList[coordstr + "stride"]), numberType);
                }
                else
                {
                    throw new Exception("unknown filetype " + filetype);
                }
                try
                {
                    // Takes NoPoints[i] consecutive values. The finally block closes the reader
                    // even when parsing throws.
                    for (int j = NoPoints[i], J = 0; J < j; J++)
                    {
                        Coord[i, J] = theReader.GetNextValue();
                    }
                }
                finally
                {
                    theReader.Close();
                }
            }


            for (int k = 0; k < NofValueDim; k++)
            {
                coordstr = "variable" + (k + 1).ToString();
                filetype = paramList[coordstr + "filetype"].ToLower();
                DataReaderBase theReader;
                if (filetype == "ascii")
                {
                    theReader = new AsciiReader(paramList[coordstr + "file"], fldDirectory, int.Parse(paramList[coordstr + "skip"]), int.Parse(paramList[coordstr + "offset"]), int.Parse(paramList[coordstr + "stride"]), numberType);
                }
                else if (filetype == "binary")
                {
                    theReader = new BinReader(paramList[coordstr + "file"], fldDirectory, int.Parse(paramList[coordstr + "skip"]), 0, int.Parse(paramList[coordstr + "stride"]), numberType);
                }
                else if (filetype == "unformatted")
                {
                    theReader = new BinReader(paramList[coordstr + "file"], fldDirectory, 4, 0, int.Parse(paramList[coordstr + "stride"]), numberType);
                }
                else
                {
                    throw new Exception("Only filetypes ASCII or binary supported");
                }
                try
                {
                    int Xval = NoPoints[0];
                    int Yval = NoPoints[1];
                    int Zval = NoPoints[2];
                    // Values are consumed with x fastest, then y, then z, matching the flat order
                    // used by ReadVTR.
                    for (int i = 0; i < Zval; i++)
                        for (int j = 0; j < Yval; j++)
                            for (int l = 0; l < Xval; l++)
                                Value[k, l, j, i] = theReader.GetNextValue();

                }
                finally
                {
                    theReader.Close();
                }
            }

            GetMinMax();
        }

        public void Export1DSlice(int[] CoordIndex, string Filename)
        {
            // The axis to export is the entry marked negative, and the last negative entry wins.
            // The other entries fix the indices on the remaining axes. {-1, 4, 0} exports all x at
            // y = 4, z = 0, and three entries are needed for cases 0 and 1.
            int Coord1D = -1;
            for (int i = 0; i < CoordIndex.Length; i++)
            {
                if (CoordIndex[i] < 0)
                {
                    Coord1D = i;
                }
            }

            // Overwrites any existing file. The output is a title line, a tab-separated header,
            // then one row per point in "E" format, which follows the current culture.
            StreamWriter outfile = new StreamWriter(Filename);
            outfile.WriteLine("1D slice along coordinate " + Coord1D + " of file " + Path.GetFileName(this.filename));
            string TableLine = CoordName[Coord1D];
            for (int i = 0; i < NofValueDim; i++)
            {
                TableLine += "\t" + ValueName[i];
            }
            outfile.WriteLine(TableLine);
            for (int i = 0; i < NoPoints[Coord1D]; i++)
            {
                TableLine = Coord[Coord1D, i].ToString("E");
                for (int j = 0; j < NofValueDim; j++)
                {
                    // The sliced axis takes the loop index and the other two come from CoordIndex.
                    // For 2D or 1D data, the fixed z index must be 0 to stay inside Value.
                    switch (Coord1D)
                    {
                        case 0:
                            TableLine += "\t" + Value[j, i, CoordIndex[1], CoordIndex[2]].ToString("E");
                            break;
                        case 1:
                            TableLine += "\t" + Value[j, CoordIndex[0], i, CoordIndex[2]].ToString("E");
                            break;
                        case 2:
                            TableLine += "\t" + Value[j, CoordIndex[0], CoordIndex[1], i].ToString("E");
                            break;
                        default:
                            break;
                    }
                }
                outfile.WriteLine(TableLine);
            }
            outfile.Close();
        }


    }

    /// <summary>
    /// A sequential number source for one AVS data file. The constructor resolves the path and
    /// checks the parameters. Each GetNextValue call returns the next value stride positions on,
    /// and Close releases the file.
    /// </summary>
    public abstract class DataReaderBase
    {
        protected int skip;
        protected int offset;
        protected int stride;
        protected NumberFormat datatype;
        protected string filename;
        public abstract double GetNextValue();
        public abstract void Close();
        public DataReaderBase(string Filename, string fldDirectory, int Skip, int Offset, int Stride, NumberFormat DataType)
        {
            filename = Filename;
            // The path is first tried as given, relative to the current directory, and then as
            // just the file name inside the .fld directory.
            if (!File.Exists(filename)) { filename = Path.Combine(fldDirectory, Path.GetFileName(filename)); }
            if (!File.Exists(filename)) { throw new Exception("Referenced data file '" + Filename + "' not found"); }
            skip = Skip;
            // The checks run after the fields are set, so a bad value throws before any subclass
            // opens the file.
            if (skip < 0) { throw new Exception("skip value must not be negative"); }
            offset = Offset;
            if (offset < 0) { throw new Exception("offset value must not be negative"); }
            stride = Stride;
            if (stride < 1) { throw new Exception("stride value must be positive"); }
            datatype = DataType;
        }
    }

    /// <summary>
    /// Tokens are split on single spaces only, so tabs are not separators here.
    /// </summary>
    public class AsciiReader : DataReaderBase
    {
        private char[] SpaceDelim = new char[] { ' ' };
        private StreamReader textstream;
        private string[] CurrLine = new string[0];
        /// <summary>
        /// CurrPos indexes CurrLine, the tokens of the line most recently read.
        /// </summary>
        private int CurrPos = 1;
        private string line;
        private bool simpleMode;
        private bool firstValue;
        public AsciiReader(string Filename, string fldDirectory, int Skip, int Offset, int Stride, NumberFormat DataType)
            : base(Filename, fldDirectory, Skip, Offset, Stride, DataType)
        {
            FileStream thestream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
            textstream = new StreamReader(thestream, Encoding.ASCII);
            // skip counts whole lines. The first line after them is loaded at once, and an end of
            // file there throws.
            for (int i = 0; i < skip; i++) { textstream.ReadLine(); }
            line = textstream.ReadLine();
            if (line == null) { throw new Exception("No data in file '" + filename + "'"); }
            CurrLine = line.Split(SpaceDelim, StringSplitOptions.RemoveEmptyEntries);
            // With one token per line and stride 1, later values come straight from ReadLine
            // without token bookkeeping.
            simpleMode = ((CurrLine.Length == 1) && (stride == 1));
            firstValue = true;
            CurrPos = 0;
            // offset moves forward that many tokens, crossing into later lines as needed. On "1 2
            // 3", offset 2 makes the first value 3.
            for (int i = 0; i < offset; i++)
            {
                CurrPos++;
                if (CurrPos >= CurrLine.Length)
                {
                    line = textstream.ReadLine();
                    if (line == null) { throw new Exception("Unexpected end of file '" + filename + "'"); }
                    CurrLine = line.Split(SpaceDelim, StringSplitOptions.RemoveEmptyEntries);
                    CurrPos = 0;
                }
            }
        }

        /// <summary>
        /// The first call returns the token at CurrPos without moving. Each later call moves stride
        /// tokens, counting across line breaks. On lines "1 2 3" and "4 5" with stride 2, the
        /// results are 1, 3, 5.
        /// </summary>
        public override double GetNextValue()
        {
            if (simpleMode)
            {
                if (firstValue)
                {
                    firstValue = false;
                    return double.Parse(CurrLine[0], System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    return double.Parse(textstream.ReadLine(), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            if (firstValue)
            {
                firstValue = false;
            }
            else
            {
                // Reaching past the last token reads the next line and restarts at token 0. An end
                // of file in the middle of a step throws with the file name.
                for (int i = 0; i < stride; i++)
                {
                    CurrPos++;
                    if (CurrPos >= CurrLine.Length)
                    {
                        line = textstream.ReadLine();
                        if (line == null) { throw new Exception("Unexpected end of file '" + filename + "'"); }
                        CurrLine = line.Split(SpaceDelim, StringSplitOptions.RemoveEmptyEntries);
                        CurrPos = 0;
                    }
                }
            }
            return double.Parse(CurrLine[CurrPos], System.Globalization.CultureInfo.InvariantCulture);
        }

        public override void Close()
        {
            textstream.Close();
        }
    }

    /// <summary>
    /// Reads raw values with BinaryReader, which decodes them little-endian. The skip bytes are
    /// consumed at construction, and the header's data type picks 4-byte or 8-byte values.
    /// </summary>
    public class BinReader : DataReaderBase
    {
        private BinaryReader binstream;
        private bool firstValue;
        public BinReader(string Filename, string fldDirectory, int Skip, int Offset, int Stride, NumberFormat DataType)
            : base(Filename, fldDirectory, Skip, Offset, Stride, DataType)
        {
            FileStream thestream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
            binstream = new BinaryReader(thestream);
            binstream.ReadBytes(skip);
            firstValue = true;
        }

        /// <summary>
        /// NumberFormat.Float reads singles, and every other format reads doubles.
        /// </summary>
        public override double GetNextValue()
        {
            if (datatype == NumberFormat.Float)
            {
                if (firstValue)
                {
                    firstValue = false;
                }
                else
                {
                    // Between values, stride - 1 values are read and thrown away. With stride 3
                    // and floats, the results are values 0, 3, 6, …, stepping 12 bytes each time.
                    for (int i = 1; i < stride; i++) { binstream.ReadSingle(); }
                }
                return binstream.ReadSingle();
            }
            else
            {
                if (firstValue)
                {
                    firstValue = false;
                }
                else
                {
                    for (int i = 1; i < stride; i++) { binstream.ReadDouble(); }
                }
                return binstream.ReadDouble();
            }
        }

        public override void Close()
        {
            binstream.Close();
        }
    }
}
