using System;
using System.Linq;
using System.IO;
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace ScienceKit
{
    /// <summary>
    /// Wrapper class to load arbitrary ASCII files into a 
    /// string array containing one string per line.
    /// Text delimiters are supposed to be comma, tab, semicolon, or space.
    /// Empty lines and trailing spaces are ignored.
    /// Data block is supposed to have more delimiters than 1st and last line,
    /// so header and footer lines can be discriminated.
    /// </summary>
    class AsciiTable
    {
        // Public variables
        public string[] Lines;

        /// <summary>Returns delimiter found in the file.
        /// Possible Return values are: ' ', '\t', ',', ';'.
        /// Note that ',' is always a decimal delimiter.</summary>
        public char ColumnDelimiter
        {
            get { return columnDelimiter; }
        }

        /// <summary>Returns number of comment lines before data block.</summary>
        public int NumHeaderLines
        {
            get { return numHeaderLines; }
        }

        /// <summary>Returns the line index of the column labels,
        /// or -1 if there is no column header.</summary>
        public int ColumnHeaderLine
        {
            get { return columnHeaderLine; }
        }

        /// <summary>Returns the line index of the first line of the data block.</summary>
        public int FirstDataLine
        {
            get { return firstDataLine; }
        }

        /// <summary>Returns the line index of the last line of the data block.</summary>
        public int LastDataLine
        {
            get { return lastDataLine; }
        }

        public int NumColumns
        {
            get { return numColumns; }
        }

        // Private variables
        char[] colDelimArray = new char[1];
        char columnDelimiter;
        int numHeaderLines;
        int columnHeaderLine = -1;		// index of the column header line (within lines[])
        int firstDataLine = -1;		// index of first data line (within lines[])
        int lastDataLine = -1;		// index of last data line (within lines[])
        int numColumns;
        double[] numberArray;			// pre-allocated array

        /// <summary>
        /// Loads the whole file, searches for data block, 
        /// and determines delimiter and number of columns.
        /// </summary>
        /// <param name="Filename"></param>
        public void LoadFile(string Filename)
        {
            // The whole file is held in Lines, and every index property refers to positions in
            // this array. Empty lines stay in it, so the indices match the line numbers of the
            // file.
            Lines = File.ReadAllLines(Filename);
            int numLines = Lines.Length;
            // An empty file is an error, not an empty table, so callers never see FirstDataLine =
            // -1 after a successful load.
            if (numLines == 0) throw new Exception("File is empty.");

            int delimPos = -1;

            // find first data line
            int l = 0;
            while (true)
            {
                // Reaching the end without a line that GetDelimiterPos accepts means the file has
                // no data block, and this throws.
                if (l == numLines) throw new Exception("No data lines found in file.");
                delimPos = GetDelimiterPos(Lines[l]);
                if (delimPos >= 0)
                {
                    // Every line before the first data line counts as a header line, including
                    // empty lines and text. This count drops by one later if the line just above
                    // the data turns out to hold column labels.
                    numHeaderLines = l;
                    firstDataLine = l;
                    break;
                }
                l++;
            }

            // find last data line
            l = numLines - 1;
            // The loop needs no lower bound: the first data line already returned a position >= 0,
            // so the search stops there at the latest.
            while (true)
            {
                if (GetDelimiterPos(Lines[l]) >= 0)
                {
                    lastDataLine = l;
                    break;
                }
                l--;
            }

            // Find out what delimiter is used in the first data line:
            string line = Lines[firstDataLine];
            // GetDelimiterPos returns the line length when the whole line parses as a single
            // number. Tab is then recorded as the delimiter, and since the line holds no tab, the
            // column count comes out as 1.
            if (delimPos == line.Length)
                columnDelimiter = '\t';
            else
            {
                columnDelimiter = '\0';

                // space can be delimiter or there can be several tabs, commas or semicolons in a row
                if (line[delimPos] == ' ')
                {
                    // A space may only be padding in front of the real delimiter, so the rest of
                    // the line is scanned for a tab, comma or semicolon first.
                    for (int i = delimPos + 1; i < line.Length; i++)
                    {
                        char c = line[i];
                        // if another delimiter character is found, use that one
                        if (c == ',' || c == '\t' || c == ';')
                        {
                            delimPos = i;
                            break;
                        }
                        // Any other character makes ' ' the delimiter.
                        if (c >= '0' && c <= '9' || (c != '.' || c != 'E' || c != 'e' || c != '+' || c != '-'))
                        {
                            columnDelimiter = ' ';
                            break;
                        }

                        // if we are at the end of the line, use space as delimiter
                        if (i == line.Length)
                            columnDelimiter = ' ';
                    }
                }

                if (columnDelimiter == '\0')
                {
                    switch (line[delimPos])
                    {
                        case '\t':
                            columnDelimiter = '\t';
                            break;
                        case ';':
                            columnDelimiter = ';';
                            break;
                        case ',':
                            // Comma can be delimiter or decimal dot sign. We have to find out.
                            // If there is a period before the 1st comma in line, it has to be a 
                            // decimal dot because space as delim is already handled.
                            int periodPos = line.IndexOf('.');
                            // A period before the first comma means the period is the decimal
                            // sign, so the comma must separate columns. For example "1.5,2.5"
                            // gives ','.
                            if (periodPos >= 0 && periodPos < delimPos)
                                columnDelimiter = ',';
                            // a comma at the beginning or at the end is always a decimal dot
                            else if (delimPos == 0)
                                columnDelimiter = ',';
                            else if (delimPos == line.Length - 1)
                                columnDelimiter = ',';
                            // else: comma is decimal dot if surrounded by numbers
                            else if (line[delimPos - 1] < '0' || line[delimPos - 1] > '9' ||
                                line[delimPos + 1] < '0' || line[delimPos + 1] > '9')
                                columnDelimiter = ',';
                            else
                            {	// other delimiters in the line???
                                // A comma between digits is ambiguous, as in "1,5;2,5". The text
                                // up to the next comma is checked for another delimiter that would
                                // make this comma a decimal sign.
                                int commaPos = line.IndexOf(',', delimPos + 1);
                                string nextNum;
                                if (commaPos >= 0)
                                    nextNum = line.Substring(delimPos + 1, commaPos - (delimPos + 1));
                                else
                                    nextNum = line.Substring(delimPos);
                                if (nextNum.IndexOf('\t') >= 0)
                                    columnDelimiter = '\t';
                                else if (nextNum.IndexOf(';') >= 0)
                                    columnDelimiter = ';';
                                else if (nextNum.IndexOf(' ') >= 0 && nextNum[nextNum.Length - 1] >= '0' && nextNum[nextNum.Length - 1] <= '9')
                                    columnDelimiter = ' ';
                                else
                                    columnDelimiter = ',';
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // find number of columns - same for complete block
            numColumns = 1;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == columnDelimiter)
                    numColumns++;
            }

            if (columnDelimiter == ' ')
                numColumns = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;

            // Pre-allocate number array
            numberArray = new double[numColumns];

            // Check if there is a column header line scanning the line above for text separated by delimiters:
            columnHeaderLine = -1;
            if (numHeaderLines > 0)
            {
                if (SplitLine(firstDataLine - 1).Length == numColumns)
                {
                    // The label line leaves the header count, so NumHeaderLines counts only the
                    // comment lines above it.
                    columnHeaderLine = numHeaderLines - 1;
                    numHeaderLines--;
                }
            }

            // initialize char[] for Split function
            colDelimArray[0] = columnDelimiter;
        }

        /// <summary>
        /// Searches for the first number in the line, then for a delimiter.
        /// Header lines without a valid delimiter are discarded.
        /// Returns char pos of delimiter or -1.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        int GetDelimiterPos(string line)
        {
            // goto first word
            int charPos = 0; // char position in current line
            int strlen = line.Length;
            // Empty lines and lines of spaces only are never data lines.
            if (strlen == 0) return -1;
            while (charPos < strlen && line[charPos] == ' ') charPos++;
            if (charPos == strlen) return -1;

            while (true)
            {
                char c = line[charPos];
                // If char is a quote, skip to next quote first.
                if (c == '"')
                {
                    charPos++;
                    while (charPos < strlen)
                    {
                        if (line[charPos] == '"')
                            break;
                        charPos++;
                    }
                    if (charPos == strlen) return -1;
                    c = line[charPos];
                }

                // Check if character is delimiter
                if (c == '\t' || c == ',' || c == ' ' || c == ';')
                    return charPos;

                // Otherwise, check if the character is one of the allowed characters 
                // for numbers, if so, go to the next char. Otherwise, break.
                if ((c >= '0' && c <= '9') || c == '.' || c == 'E' || c == 'e' || c == '+' || c == '-')
                    charPos++; // next char
                else
                    return -1;

                if (charPos >= strlen)
                    break;
            }

            // final check: if whole number can be parsed - 
            // this fails if there is a text line with spaces after characters..
            // For example: "AlGaAs(2%) 3%Al 1ML Al 0.3E-6" has spaces, a data line can look like
            // "1.1111E2"
            double d;
            // This is reached only when no delimiter came before the end of the line. The line
            // counts as data only if it parses as one number, and the returned position then
            // equals the line length.
            if (double.TryParse(line, out d))
                return charPos;
            else
                return -1;
        }

        /// <summary>
        /// Splits the specified text line at the specified ColumnDelimiter into sub-strings.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public string[] SplitLine(int line)
        {
            // Runs of spaces act as one delimiter, so aligned columns split correctly. Other
            // delimiters keep empty fields, so an empty cell keeps the columns in place.
            if (columnDelimiter == ' ')
                return Lines[line].Split(colDelimArray, StringSplitOptions.RemoveEmptyEntries);
            else
                return Lines[line].Split(colDelimArray, StringSplitOptions.None);
        }

        /// <summary>
        /// Splits the specified text line at the specified ColumnDelimiter 
        /// and converts the sub-strings to double. If the number of columns differs
        /// between first and last line, an exception is thrown.
        /// Returns a double array that is being cached for performance.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public double[] ParseLine(int line)
        {
            string lineString = Lines[line];

            // Must be converted to '.' as decimal separator... there should be a 
            // faster function to do this...
            if (columnDelimiter != ',')
                lineString = lineString.Replace(',', '.');
            
            string[] cols;

            if (columnDelimiter == ' ')
                cols = lineString.Split(colDelimArray, StringSplitOptions.RemoveEmptyEntries);
            else
                cols = lineString.Split(colDelimArray, StringSplitOptions.None);

            // Every data line must have as many fields as the first data line.
            if (cols.Length != numColumns)
                throw new Exception("Wrong number of columns " + cols.Length + "in line " + line);

            for (int c = 0; c < numColumns; c++)
            {
                // A cell that cannot be parsed becomes NaN instead of throwing, so one bad value
                // does not drop the whole row.
                if (!double.TryParse(cols[c], System.Globalization.NumberStyles.Any,
                    System.Globalization.NumberFormatInfo.InvariantInfo, out numberArray[c]))
                    numberArray[c] = double.NaN;
            }
            // The same array instance is returned on every call, so a caller must copy the values
            // before parsing the next line.
            return numberArray;
        }

    } // class AsciiTable



    /// <summary>
    /// Represents a diagram control that can be put on a DiagramForm.
    /// </summary>
    public class DiagramControlGraphic : DiagramControl
    {
        /// <summary>
        /// Not supported; use Start(Graphics) instead.
        /// </summary>
        public override void Start()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Set up the coordinate transformation. This function has to be called before any
        /// drawing method is called. Values accoring to Graphics object.
        /// </summary>
        public void Start(Graphics graphics)
        {
            // The drawing area is the clip rectangle of the given Graphics, truncated to whole
            // pixels.
            bmWidth = (int) graphics.ClipBounds.Width;
            bmHeight = (int) graphics.ClipBounds.Height;
            gr = graphics;
            labelsCount = 0;
            // SetCoordTransformation is called after bmWidth and bmHeight are set, so the mapping
            // uses the current size.
            SetCoordTransformation();
        }

        public override void Finish()
        { }
    }


    /// <summary>
    /// Represents a diagram control that can be put on a DiagramForm.
    /// </summary>
    public class DiagramControlPDF : DiagramControl
    {
        PdfDocument pdf;
        XGraphics gfx;
        XFont font;

        /// <summary>
        /// PDFsharp (core build) draws with its own pens and brushes: the diagram's GDI pens and
        /// solid brushes are converted here.
        /// </summary>
        static XPen X(Pen pen)
        {
            return new XPen(XColor.FromArgb(pen.Color.ToArgb()), pen.Width) { DashStyle = (XDashStyle)pen.DashStyle };
        }

        static XBrush X(Brush brush)
        {
            return new XSolidBrush(XColor.FromArgb(((SolidBrush)brush).Color.ToArgb()));
        }

        public override void DrawColorMap(Func<double, double, int> colorAt)
        {
            MemoryStream png = new MemoryStream();
            GetColorMap(colorAt).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            png.Position = 0;
            gfx.DrawImage(XImage.FromStream(png), borderLeft, borderTop, dWidth, dHeight);
        }

        /// <summary>
        /// Set up the coordinate transformation. This function has to be called before any
        /// drawing method is called. First, the height of the bitmap or PDF document
        /// is specified, then values accoring to bitmap/document size.
        /// </summary>
        public override void Start()
        {
            // Initialize PDF document
            pdf = new PdfDocument();
            pdf.Info.Title = "Exported diagram";
            PdfPage page = pdf.AddPage();
            page.Orientation = PdfSharp.PageOrientation.Landscape;
            // Page size is in points. bmWidth and bmHeight are read from the page afterwards, so
            // the transformation uses 600 x 450.
            page.Width = 600;
            page.Height = 450;
            gfx = XGraphics.FromPdfPage(page);
                    
            bmWidth = (int) page.Width;
            bmHeight = (int) page.Height;
            labelsCount = 0;
            SetCoordTransformation();

            XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode,
              PdfFontEmbedding.Always);
            if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FontResolver = new FileFontResolver();
            font = new XFont("MSSansSerif", 8.25);
        }

        public void FinishPDF(string filename)
        {
            // Done, save the document
            pdf.Save(filename);
            // The document is saved before gfx and pdf are disposed.
            gfx.Dispose();
            pdf.Dispose();
        }

        public override void Finish()
        {
            if (gfx != null)
                gfx.Dispose();
            if (pdf != null)
                pdf.Dispose();
        }

        /// <summary>
        /// Every PDF text call goes through here, so x and y can be used as the top-left corner of
        /// the text, as the rest of the class assumes.
        /// </summary>
        void DrawStringWorkaround(string s, XBrush brush, double x, double y)
        {
            // workaround of PDFsharp text positioning
            gfx.DrawString(s, font, brush, x, y + gfx.MeasureString(s, font).Height * 0.8);
        }

        protected override void DrawXAxisTick(double xd, double TickLength, string TickLabel)
        {
            double px = CoordToScreenX(xd);
            // Draw tick in bottom border
            gfx.DrawLine(X(axisPen), px, bmHeight - borderBottom, px, bmHeight - borderBottom - TickLength);
            // Draw tick in top border
            gfx.DrawLine(X(axisPen), px, borderTop, px, borderTop + TickLength);

            if (TickLabel != null)
                DrawStringWorkaround(TickLabel, X(axisBrush), px - gfx.MeasureString(TickLabel, font).Width / 2, bmHeight - borderBottom + 3);
        }

        protected override void DrawYAxisTick(double yd, double TickLength, string TickLabel)
        {
            double py = CoordToScreenY(yd);
            // Draw tick in left border
            gfx.DrawLine(X(axisPen), borderLeft + TickLength, py, borderLeft, py);
            // Draw tick in right border
            gfx.DrawLine(X(axisPen), bmWidth - borderRight - TickLength, py, bmWidth - borderRight, py);

            if (TickLabel != null)
            {
                XSize measure = gfx.MeasureString(TickLabel, font);
                // The label is right-aligned 3 points left of the plot area and centred vertically
                // on the tick.
                DrawStringWorkaround(TickLabel, X(axisBrush), borderLeft - 3 - measure.Width, py - measure.Height * .5);
            }
        }

        protected override void DrawAxisLabelsAndBorder()
        {
            var borBrush = new SolidBrush(borderColor);
            // The four border bands are filled before the frame is drawn, so the frame lines stay
            // visible on top.
            gfx.DrawRectangle(X(borBrush), 0, 0, bmWidth, borderTop);
            gfx.DrawRectangle(X(borBrush), 0, bmHeight - borderBottom, bmWidth, borderBottom);
            gfx.DrawRectangle(X(borBrush), 0, borderTop, borderLeft, bmHeight - borderTop - borderBottom);
            gfx.DrawRectangle(X(borBrush), bmWidth - borderRight, borderTop, borderRight, bmHeight - borderTop - borderBottom);

            gfx.DrawRectangle(X(axisPen), borderLeft, borderTop, bmWidth - borderLeft - borderRight, bmHeight - borderTop - borderBottom);

            if (axisLabelX != "")
                DrawStringWorkaround(axisLabelX, X(axisBrush), (bmWidth - borderRight + borderLeft - gfx.MeasureString(axisLabelX, font).Width) / 2, bmHeight - borderBottom + 19);

            if (axisLabelY != "")
            {
                gfx.Save();
                // After a 270 degree rotation, x runs upward along the page. The negative x value
                // centres the label between the top and bottom borders, and text reads bottom to
                // top.
                gfx.RotateTransform(270);
                DrawStringWorkaround(axisLabelY, X(axisBrush), (-bmHeight + borderBottom - borderTop - gfx.MeasureString(axisLabelY, font).Width) / 2, 0);
                gfx.Restore();
            }
        }

        /// <summary>
        /// Draw vertical line at specified coordinate.
        /// </summary>
        /// <param name="xd"></param>
        /// <param name="pen"></param>
        public override void DrawVerticalLine(double xd, Pen pen)
        {
            if (pen == null) pen = Pens.Blue;

            int px = CoordToScreenX(xd);
            gfx.DrawLine(X(pen), px, borderTop, px, bmHeight - borderBottom);
        }

        /// <summary>
        /// Draw horizontal line at specified coordinate.
        /// </summary>
        /// <param name="yd"></param>
        /// <param name="pen"></param>
        public override void DrawHorizontalLine(double yd, Pen pen)
        {
            if (pen == null) pen = Pens.Green;

            int py = CoordToScreenY(yd);
            gfx.DrawLine(X(pen), borderLeft, py, bmWidth - borderRight, py);
        }

        /// <summary>
        /// Draw a superimposed rectangle covering a specific region 
        /// of the x axis from top to bottom of the graph.
        /// </summary>
        public override void DrawSelectionBox(double xd1, double xd2)
        {
            int px1 = CoordToScreenX(xd1);
            int px2 = CoordToScreenX(xd2);
            // The width includes both end pixel columns, hence the +1. Either order of xd1 and xd2
            // gives the same box.
            if (px1 < px2)
                gfx.DrawRectangle(X(selectionBoxBrush), px1, borderTop, px2 - px1 + 1, bmHeight - borderTop - borderBottom);
            else
                gfx.DrawRectangle(X(selectionBoxBrush), px2, borderTop, px1 - px2 + 1, bmHeight - borderTop - borderBottom);
        }

        public override void DrawLine(Pen pen, double xd1, double yd1, double xd2, double yd2)
        {
            gfx.DrawLine(X(pen), CoordToScreenX(xd1), CoordToScreenY(yd1), CoordToScreenX(xd2), CoordToScreenY(yd2));
        }

        public override void DrawPoint(Brush brush, double xd, double yd)
        {
            // A 5 x 5 square centred on the point, covering offsets -2 to +2.
            gfx.DrawRectangle(X(brush), CoordToScreenX(xd) - 2, CoordToScreenY(yd) - 2, 5, 5);
        }

        public override void DrawLinesFromArray(Pen pen, double[] ArrayX, double[] ArrayY,
          int StartIndex, int Count, CurveStyle style,
          bool transpaConstant
          )
        {
            // StartIndex + Count must not exceed the length of either array.
            if (Count == 0) return;

            Point[] points = new Point[Count];

            for (int i = 0; i < Count; i++)
            {
                points[i].X = CoordToScreenX(ArrayX[i + StartIndex]);
                points[i].Y = CoordToScreenY(ArrayY[i + StartIndex]);
            }


            if (style == CurveStyle.Lines || style == CurveStyle.PointsAndLines)
                gfx.DrawLines(X(pen), Array.ConvertAll(points, p => new XPoint(p.X, p.Y)));
            if (style == CurveStyle.Points || style == CurveStyle.PointsAndLines)
            {
                Brush pointBrush = new SolidBrush(pen.Color);
                for (int i = 0; i < Count; i++)
                {
                    gfx.DrawRectangle(X(pointBrush), points[i].X - 2, points[i].Y - 2, 5, 5);
                }
            }
        }
        public override void DrawLabel(Brush TextBrush, double xd, double yd, double ShiftX, double ShiftY, LabelPosition Position, LabelOrientation Orientation, string LabelText)
        {
            XSize lsize = gfx.MeasureString(LabelText, font);

            // label anchor = text center
            double x = CoordToScreenX(xd) + ShiftX;
            double y = CoordToScreenY(yd) + ShiftY;

            switch (Position)
            {
                case LabelPosition.Above:
                    y = y - (lsize.Height * 0.5);
                    break;
                case LabelPosition.Below:
                    y = y + (lsize.Height * 0.5);
                    break;
                case LabelPosition.Left:
                    x = x - (lsize.Width * 0.5);
                    break;
                case LabelPosition.Right:
                    x = x + (lsize.Width * 0.5);
                    break;
                default:
                    break;
            }

            // Rotated labels return early: they are neither checked for collisions nor recorded in
            // the label list.
            if (Orientation == LabelOrientation.Slanted)
            {
                gfx.Save();
                gfx.TranslateTransform(x, y);
                gfx.RotateTransform(315);
                gfx.TranslateTransform(-lsize.Height * 0.3 - 1, -lsize.Height * 0.5 + 1);
                DrawStringWorkaround(LabelText, X(TextBrush), 0, 0);
                gfx.Restore();
                return;
            }
            else if (Orientation == LabelOrientation.VerticalUp)
            {
                gfx.Save();
                gfx.TranslateTransform(x, y);
                gfx.RotateTransform(270);
                gfx.TranslateTransform(-lsize.Height * 0.3 - 2, -lsize.Height * 0.5);
                DrawStringWorkaround(LabelText, X(TextBrush), 0, 0);
                gfx.Restore();
                return;
            }

            // Check whether shifting is required...
            // calculate top left coords
            double lTop = y;
            double lBottom = y + lsize.Height;
            double lLeft = x;
            double lRight = x + lsize.Width;

            // HorizontalCollMoveUp and the other non-Horizontal orientations move the label past
            // each overlapping earlier label. The scan starts again after every move, because the
            // new place may overlap a label that was already checked.
            if (Orientation != LabelOrientation.Horizontal)
            {
                bool done;
                do
                {
                    done = false;
                    for (int i = 0; i < labelsCount; i++)
                    {
                        if (lBottom > labelsTop[i] && lTop < labelsBottom[i] && lRight > labelsLeft[i] && lLeft < labelsRight[i])
                        {
                            if (Orientation == LabelOrientation.HorizontalCollMoveUp)
                            {
                                lTop = labelsTop[i] - lsize.Height - 1;
                                lBottom = labelsBottom[i] - lsize.Height - 1;
                            }
                            else
                            {
                                lTop = labelsTop[i] + lsize.Height + 1;
                                lBottom = labelsBottom[i] + lsize.Height + 1;
                            }
                            done = true;
                            break;
                        }
                    }

                } while (done);
            }

            DrawStringWorkaround(LabelText, X(TextBrush), lLeft - lsize.Width * 0.5, lTop - lsize.Height * 0.5);
            labelsTop[labelsCount] = lTop;
            labelsBottom[labelsCount] = lBottom;
            labelsLeft[labelsCount] = lLeft;
            labelsRight[labelsCount] = lRight;
            labelsCount++;
            // The count stays at 99 at most, so once the cap is reached every further label
            // overwrites the last slot.
            if (labelsCount > 99)
                labelsCount = 99;
        }
    }


    /// <summary>
    /// PDFsharp 6 finds no system fonts outside Windows: every family is mapped to the first
    /// TrueType file of this list that exists on the machine (DejaVu Sans is Debian's fonts-dejavu-core).
    /// </summary>
    class FileFontResolver : PdfSharp.Fonts.IFontResolver
    {
        static readonly string[] fontFiles = {
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
            "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Fonts", "arial.ttf"),
        };

        public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new PdfSharp.Fonts.FontResolverInfo("DiagramFont");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(fontFiles.First(File.Exists));
        }
    }


    class NumberConversion
	{
        public static string FormatFloat(float Number, int MaxChars)
		{
			// Zero is returned early because it fits no range below, and Math.Log10 is not needed
			// here.
			if (Number == 0) return "0";

			float absNumber = Math.Abs(Number);

			switch(MaxChars)
			{
				case 4:
					// Fixed notation is used inside the range and scientific notation outside it.
					// For example, with MaxChars 4, 0.005 gives "5E-3".
					if (absNumber < 10000.0 && absNumber >= 1.0E-2) 
						return Number.ToString("0.##");
					else
						return Number.ToString("0E0");
				
				case 5:
					if(absNumber < 100000.0 && absNumber >= 1.0E-3) 
						return Number.ToString("0.###");
					else
						return Number.ToString("0.0E0");

				case 6:
					if(absNumber < 1000000.0 && absNumber >= 1.0e-4) 
						return Number.ToString("0.####");
					else
						return Number.ToString("0.00E0");
	
				case 7:
					if (absNumber < 10000000.0 && absNumber >= 1.0e-5) 
						return Number.ToString("0.#####");
					else
						return Number.ToString("0.000E0");

				case 8:
					if (absNumber < 100000000.0 && absNumber >= 1.0e-6) 
						return Number.ToString("0.######");
					else
						return Number.ToString("0.000E0");
			}

			// A MaxChars value outside 4 to 8 falls back to the default format.
			return Number.ToString();
		}

		/// <summary>
		/// Converts a float value to a formatted string with units, e.g. "68,4 pF".
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static string FormatFloatEngUnits(float x)
		{
			char[] prefixes = {'a', 'f', 'p', 'n', 'µ', 'm', '-', 'k', 'M', 'G', 'T'};
			if (x == 0)
				return "0 ";
			// prefix counts steps of 1000. For example, 6.84e-11 gives log10 = -10.16, divided by
			// 3 that is -3.39, floored to -4, which selects index 2, 'p', and the result reads
			// "68.4 p".
			int prefix = (int) Math.Floor( Math.Log10( Math.Abs(x))/3 );
			// Only prefix values -6 to 4 map onto the eleven entries. Prefix 0 gets no letter. The
			// decimal sign follows the current culture.
			if (prefix>4 | prefix<-6 | prefix==0)	// no units if |x|>T or |x|<a or x=0
				return x.ToString("0.##") + " ";
			else
				return (x / Math.Pow(10, prefix*3)).ToString("0.##") + " " + prefixes[prefix+6].ToString();
		}


        /// <summary>
        /// Converts a float value to a formatted string with units of time, e.g. "68,4 ps".
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static string FormatFloatEngUnitsTime(float x)
        {
            char[] prefixes = { 'a', 'f', 'p', 'n', 'µ', 'm', '-', 'k', 'M', 'G', 'T' };
            if (x == 0)
                return "0 ";
            int prefix = (int)Math.Floor(Math.Log10(Math.Abs(x)) / 3);
            // Only prefixes below one are used for times, so 1 s and larger values print as plain
            // numbers.
            if (prefix >= 0 | prefix < -6)	// no units if |x|>=1 or |x|<a
                return x.ToString("0.##") + " ";
            else
                return (x / Math.Pow(10, prefix * 3)).ToString("0.##") + " " + prefixes[prefix + 6].ToString();
        }


    }

}
