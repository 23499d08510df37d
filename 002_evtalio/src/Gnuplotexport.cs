/*
 * Writes gnuplot script files for 1D curve exports (the current item alone, its visible curves
 * plus overlays, or overlays alone) and for 2D map exports. Each 1D exporter opens the target file
 * and calls Pltheader, which writes the terminal, the TITLE/LABEL_X/LABEL_Y/KEY_TITLE variables,
 * ranges, grid and data style, and then loads, inlines or generates the style sheet. A plot writer
 * then adds FOLDERn/EXTn/FILEn variables and one plot clause per curve. getAdditionalLabels must
 * run before the overlay and visible writers, because they index the nameAddition array it fills.
 * The 2D exporters show an options dialog, fill any empty labels with defaults, write a header
 * with Pltheader_2d, and then an inline $map1 data block followed by the dialog's plot text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
 
namespace evtalio
{
	partial class Gnuplotexport
	{

		private List<string> colors = new List<string>(new string[] { "FF0000", "00FF00", "0000FF", "F0F00F", "0FFFF0" });
        /// <summary>
        /// Written after every key title in the plot clauses. Pltheader overwrites this default
        /// from the GpltSubpscript setting before any plot writer runs.
        /// </summary>
        private string supbScript = "noenhanced";
		/// <summary>
		/// Holds one suffix per selected overlay curve, in the same order as itemsselected. It
		/// stays null until getAdditionalLabels runs, and Pltplots_overlay and Pltplots_visible
		/// read it by overlay position.
		/// </summary>
		private String[] nameAddition;
		/// <summary>
		/// These four start as defaults only; Pltheader and createStylesheet reload them from the
		/// settings before they are written.
		/// </summary>
		float fontsize = 12;
		float keyFontsize = 12;
		int linewidth = 1;
		string font = "Sans Serif";
		/// <summary>
		/// Reset or refilled by every Pltheader call and written out as gnuplot string variables
		/// that the style sheet refers to by name.
		/// </summary>
		string title = "";
		string labelX = "" ;
		string labelY = "";
		string keyTitle = "";
		/// <summary>
		/// Copied from the 1D dialog only when it returns OK; they keep their previous values
		/// otherwise.
		/// </summary>
		string graphTitle1D;
		string xaxisLabel1D;
		string yaxisLabel1D;
		string keyTitle1D;
        /// <summary>
        /// Created once per exporter, so every 1D export shows the same dialog object; Pltheader
        /// refills its axis label fields from the data before each showing.
        /// </summary>
        ExportGnuplotOptions1D ExGnuOptions1D = new ExportGnuplotOptions1D();

        // For 2D graphs
        string graphtitle;
        /// <summary>
        /// These persist between calls, so Exporter_2D_current with lastSetting true reuses them,
        /// including any defaults an earlier call filled in.
        /// </summary>
        string xaxislabel;
        string yaxislabel;
        string graphstyle;

        /// <summary>
        /// When true, the next 2D export reuses the existing dialog object with whatever it still
        /// holds; when false, a fresh dialog is built. It is updated from the dialog's RemSettings
        /// after each showing.
        /// </summary>
        bool RemValues = false;

        ExportGnuplotOptions ExGnuOptions2D = new ExportGnuplotOptions();

		/// <summary>
		/// Writes a script that plots only the selected overlay curves; itemnumber[i] picks the
		/// overlay item and itemsselected[i] picks the value column in it. Axis label defaults
		/// still come from the current item.
		/// </summary>
		public void Exporter_1D_overlay(Datasets datafield, string Filename, List<int> itemsselected, List<int> itemnumber, ScienceKit.CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto)
		{
			
			// The target file is created or truncated here; the caller owns it and Close at the
			// end flushes it.
			StreamWriter stream = new StreamWriter(Filename);

			Pltheader(stream, Filename, datafield, cs, minx, maxx, miny, maxy, isauto);
			// Must come before Pltplots_overlay, which reads nameAddition for every curve.
			getAdditionalLabels(datafield, itemsselected, itemnumber);
			Pltplots_overlay(stream, datafield, itemsselected, itemnumber);

			stream.Close();
		}

		/// <summary>
		/// valueindex lists the current item's value columns; the overlay lists follow the same
		/// pairing as in the overlay export. Current curves are numbered first, then the overlays.
		/// </summary>
		public void Exporter_1D_visible(Datasets datafield, string Filename, List<int> valueindex, List<int> itemsselected, List<int> itemnumber, ScienceKit.CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto)
		{
			StreamWriter stream = new StreamWriter(Filename);

			Pltheader(stream, Filename, datafield, cs, minx, maxx, miny, maxy, isauto);
			getAdditionalLabels(datafield, itemsselected, itemnumber);
			Pltplots_visible(stream, datafield, valueindex, itemsselected, itemnumber);

			stream.Close();	
		}

		/// <summary>
		/// Plots only columns of the current item, so no name suffixes are needed and
		/// getAdditionalLabels is not called.
		/// </summary>
		public void Exporter_1D_current(Datasets datafield, string Filename, List<int> valueindex, ScienceKit.CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto)
		{
			StreamWriter stream = new StreamWriter(Filename);
			
			Pltheader(stream, Filename, datafield, cs, minx, maxx, miny, maxy, isauto);
			Pltplots_current(stream, datafield, valueindex);
			
			stream.Close();
		}

        /// <summary>
        /// Fills nameAddition with one entry per selected overlay curve. A curve whose value name
        /// is shared by a curve of another file gets " (folder/file)" appended, so the key
        /// entries stay distinct; all other entries are empty.
        /// </summary>
        public void getAdditionalLabels(Datasets datafield, List<int> itemsselected, List<int> itemnumber)
        {
            nameAddition = new String[itemsselected.Count];
            for (int i = 0; i < itemsselected.Count; i++)
            {
                // The two lists are parallel: itemnumber[i] selects the overlay item,
                // itemsselected[i] the value in it.
                SciData item = datafield.OverlayItems[itemnumber[i]];
                nameAddition[i] = "";
                for (int j = 0; j < itemsselected.Count; j++)
                {
                    SciData other = datafield.OverlayItems[itemnumber[j]];
                    // Items are compared by reference, so two columns of the same item never get a
                    // suffix even if they share a name. For example, if "T" is chosen from
                    // /d/run1/a.dat and from /d/run2/b.dat, the two keys become "T (run1/a)" and
                    // "T (run2/b)".
                    if (other != item && other.ValueName[itemsselected[j]] == item.ValueName[itemsselected[i]])
                    {
                        // Only the last folder name and the file name without its extension are
                        // used.
                        nameAddition[i] = " (" + Path.GetFileName(Path.GetDirectoryName(item.Filename)) + "/" + Path.GetFileNameWithoutExtension(item.Filename) + ")";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes everything before the plot clauses. It can end early after a load line or after
        /// inlining an existing style sheet, so any code added at its end does not run on those
        /// paths. The isauto flag is not consulted here, and the ranges are always written.
        /// </summary>
        public void Pltheader(StreamWriter stream, string Filename, Datasets datafield, ScienceKit.CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto)
        {
            // Defaults are the current item's first coordinate name and first value name, even for
            // overlay exports.
            title = "";
            keyTitle = "";
            labelX = datafield.CurrentItem.CoordName[0];
            labelY = datafield.CurrentItem.ValueName[0];

            if (evtalio.Properties.Settings.Default.GpltShow1DDialog)
            {
                ExGnuOptions1D.XaxisLabel1D = labelX;
                ExGnuOptions1D.YaxisLabel1D = labelY;

                // Cancelling keeps the defaults and the export still goes ahead.
                if (ExGnuOptions1D.ShowDialog() == DialogResult.OK)
                {
                    this.graphTitle1D = ExGnuOptions1D.GraphTitle1D;
                    this.keyTitle1D = ExGnuOptions1D.KeyTitle1D;
                    this.xaxisLabel1D = ExGnuOptions1D.XaxisLabel1D;
                    this.yaxisLabel1D = ExGnuOptions1D.YaxisLabel1D;

                    // Title and key title are taken even when empty, while an empty axis entry
                    // keeps the default label.
                    title = graphTitle1D;
                    keyTitle = keyTitle1D;
                    if (xaxisLabel1D != "")
                        labelX = xaxisLabel1D;
                    if (yaxisLabel1D != "")
                        labelY = yaxisLabel1D;
                }
            }

            this.fontsize = evtalio.Properties.Settings.Default.GpltFont.Size;
            this.keyFontsize = evtalio.Properties.Settings.Default.GpltKeyFontsize;
            this.linewidth = evtalio.Properties.Settings.Default.GpltLineThickness;
            this.font = evtalio.Properties.Settings.Default.GpltFont.Name;
            this.supbScript = evtalio.Properties.Settings.Default.GpltSubpscript;

            string stylesheetpath = "";
            // The configured sheet is used only if it is set and exists; otherwise style_sheet.plt
            // next to the script is used. In separate mode that file may be created there, and in
            // inline mode it is read if present.
            if (evtalio.Properties.Settings.Default.GpltPathStylesheet == "" || (!System.IO.File.Exists(evtalio.Properties.Settings.Default.GpltPathStylesheet)))
            {
                stylesheetpath = Path.Combine(Path.GetDirectoryName(Filename), "style_sheet.plt");
            }
            else
            {
                stylesheetpath = evtalio.Properties.Settings.Default.GpltPathStylesheet;
            }
            bool separateStyle = evtalio.Properties.Settings.Default.GpltSeparateStyle;

            // basic gnuplot configuration

            // Only where gnuplot has the wxt terminal (Debian's gnuplot-nox has none); elsewhere it keeps its default one.
            stream.Write("if (strstrt(GPVAL_TERMINALS, \" wxt \") > 0) { set terminal wxt persist size 1000, 600 font \"" + font + ", " + fontsize.ToString() + "\" } \n");
            stream.WriteLine();


            // Graph Titles

            stream.Write("TITLE = \"" + title + "\" \n");
            stream.Write("LABEL_X = \"" + labelX + "\" \n");
            stream.Write("LABEL_Y = \"" + labelY + "\" \n");
            stream.WriteLine();
            stream.Write("KEY_TITLE = \"" + keyTitle + "\" \n");
            stream.WriteLine();
            

            // Graph Range

            stream.Write("set xrange [" + minx.ToString(CultureInfo.InvariantCulture) + ":" + maxx.ToString(CultureInfo.InvariantCulture) + "] \n");
            stream.Write("set yrange [" + miny.ToString(CultureInfo.InvariantCulture) + ":" + maxy.ToString(CultureInfo.InvariantCulture) + "] \n");
            stream.WriteLine();

            if (evtalio.Properties.Settings.Default.ShowDiagramGrid)
            {
                // The extra NewLine leaves a blank line after the grid command.
                stream.Write("set grid\n" + Environment.NewLine);
            }

            // line or point or line+ point
            if (cs == ScienceKit.CurveStyle.PointsAndLines)
                stream.Write("set style data linespoints\n");
            if (cs == ScienceKit.CurveStyle.Points)
                stream.Write("set style data points\n");
            if (cs == ScienceKit.CurveStyle.Lines)
                stream.Write("set style data lines\n");

            stream.WriteLine();
          
           

                //Styles and linetypes

            StreamWriter sw;
            // In separate mode the script only loads the sheet. An existing sheet file is never
            // overwritten, so changed style settings reach it only after the file is removed.
            if (separateStyle)
            {
                stream.Write("load '" + stylesheetpath + "'");
                stream.WriteLine();
                // This returns before createStylesheet, leaving the existing file untouched.
                if (System.IO.File.Exists(stylesheetpath))
                    return;
                
                sw = new StreamWriter(stylesheetpath);
            }
            else
            {
                // In inline mode an existing sheet is copied into the script, trimmed, and nothing
                // is generated.
                if (System.IO.File.Exists(stylesheetpath))
                {
                    System.IO.StreamReader sr = new StreamReader(stylesheetpath, Encoding.ASCII);

                    try
                    {
                        stream.WriteLine(sr.ReadToEnd().Trim());
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("Could not read file '" + stylesheetpath + "'.");
                    }
                    finally
                    {
                        sr.Close();
                    }

                    return;
                }   

                // With no sheet file, the generated style goes straight into the script.
                sw = stream;            
            }

            createStylesheet(sw);

            // Only the separate sheet file is closed here; the script stream belongs to the
            // exporter, which closes it after the plot clauses.
            if (separateStyle)
                sw.Close();
        }

        /// <summary>
        /// Create Stylesheet from scratch
        /// </summary>
        public void createStylesheet(StreamWriter stream)
        {
            // Overwrite Font when Font is changed
            this.fontsize = evtalio.Properties.Settings.Default.GpltFont.Size;
            this.keyFontsize = evtalio.Properties.Settings.Default.GpltKeyFontsize;
            this.linewidth = evtalio.Properties.Settings.Default.GpltLineThickness;
            this.font = evtalio.Properties.Settings.Default.GpltFont.Name;
                        
            // These commands use the variables the header defines, so the sheet only works after
            // those assignments have run.
            stream.Write("set title TITLE \n");
            stream.Write("set xlabel LABEL_X \n");
            stream.Write("set ylabel LABEL_Y \n");
            stream.WriteLine();

            stream.Write("set border lw " + evtalio.Properties.Settings.Default.GpltBorderThickness.ToString() + " \n" + Environment.NewLine);

            // Key/Legend position
            String keypos = evtalio.Properties.Settings.Default.GpltKeyPosition.ToLower().Replace(',',' ');

            stream.Write("set key title KEY_TITLE \n");
            stream.Write("set key font \"" + font + ", " + keyFontsize.ToString() + "\" \n");
            stream.Write("set key " + keypos + " \n");
            if (evtalio.Properties.Settings.Default.GpltKeyBoxed)
                stream.Write("set key Left width 3 height 1.5 spacing 0.8 reverse box\n"); // Makes Key boxed

            // This comes after the other key settings, so it hides the key whatever they set. It
            // has no newline of its own; the WriteLine that follows ends the line.
            if (!evtalio.Properties.Settings.Default.GpltKeyEnabled)
                stream.Write("set key off");
            stream.WriteLine();

            stream.Write("set size ratio 0.75 \n");
            // The xfix and yfix options make autoscaled axes end exactly at the data extremes
            // rather than at the next tic mark.
            stream.Write("set autoscale xfix \n");
            stream.Write("set autoscale yfix \n");
            stream.Write("set pointsize 0.6\n");
            stream.WriteLine();
            


            // Three blocks of seven colours give linetypes 1–21, each with the configured width
            // and a point type per block. The cycle line makes gnuplot reuse them after type 21.
            // The string ends without a newline, and the WriteLine at the start of each plot
            // writer ends that line when the sheet is inlined.
            stream.Write("# block 1 - calm but colorful" + Environment.NewLine + "set linetype 1 lc rgb \"red\"         lw " + linewidth.ToString() + " pt 6 #save red/pink1" + Environment.NewLine + "set linetype 2 lc rgb \"web-blue\"    lw " + linewidth.ToString() + " pt 6 #save blue/cyan1" + Environment.NewLine + "set linetype 3 lc rgb \"web-green\"   lw " + linewidth.ToString() + " pt 6 #save green1" + Environment.NewLine + "set linetype 4 lc rgb \"dark-orange\" lw " + linewidth.ToString() + " pt 6 #save brown1" + Environment.NewLine + "set linetype 5 lc rgb \"orange\"      lw " + linewidth.ToString() + " pt 6 #save orange1" + Environment.NewLine + "set linetype 6 lc rgb \"purple\"      lw " + linewidth.ToString() + " pt 6 #save violet1" + Environment.NewLine + "set linetype 7 lc rgb \"grey\"        lw " + linewidth.ToString() + " pt 6 #save neutral1" + Environment.NewLine + Environment.NewLine + "# block 2 - comfortable and dark" + Environment.NewLine + "set linetype 8 lc rgb \"dark-pink\"   lw " + linewidth.ToString() + " pt 2 #save red/pink2" + Environment.NewLine + "set linetype 9 lc rgb \"#13adb5\"     lw " + linewidth.ToString() + " pt 2 #save blue/cyan2" + Environment.NewLine + "set linetype 10 lc rgb \"sea-green\"  lw " + linewidth.ToString() + " pt 2 #save green2" + Environment.NewLine + "set linetype 11 lc rgb \"dark-red\"   lw " + linewidth.ToString() + " pt 2 #save brown2" + Environment.NewLine + "set linetype 12 lc rgb \"sienna1\"    lw " + linewidth.ToString() + " pt 2 #save orange2" + Environment.NewLine + "set linetype 13 lc rgb \"orchid4\"    lw " + linewidth.ToString() + " pt 2 #save violet2" + Environment.NewLine + "set linetype 14 lc rgb \"black\"      lw " + linewidth.ToString() + " pt 2 #save neutral2" + Environment.NewLine + Environment.NewLine + "# block 3 - lively and colorful" + Environment.NewLine + "set linetype 15 lc rgb \"magenta\"    lw " + linewidth.ToString() + " pt 8 #save red/pink3" + Environment.NewLine + "set linetype 16 lc rgb \"cyan\"       lw " + linewidth.ToString() + " pt 8 #save blue/cyan3" + Environment.NewLine + "set linetype 17 lc rgb \"green\"      lw " + linewidth.ToString() + " pt 8 #save green3" + Environment.NewLine + "set linetype 18 lc rgb \"brown\"      lw " + linewidth.ToString() + " pt 8 #save brown3" + Environment.NewLine + "set linetype 19 lc rgb \"gold\"       lw " + linewidth.ToString() + " pt 8 #save orange3" + Environment.NewLine + "set linetype 20 lc rgb \"dark-violet\" lw " + linewidth.ToString() + " pt 8 #save violet3" + Environment.NewLine + "set linetype 21 lc rgb \"grey40\"     lw " + linewidth.ToString() + " pt 8 #save neutral3" + Environment.NewLine + Environment.NewLine + "set linetype cycle 21 #repeat these 21 types (color + linewidth)");
        }

		/// <summary>
		/// Curve i (starting at 1) gets variables FOLDERi, EXTi and FILEi and the plot clause "ls
		/// i". nameAddition must already be filled.
		/// </summary>
		public void Pltplots_overlay(StreamWriter stream, Datasets datafield, List<int> itemsselected, List<int> itemnumber)
		{
		    string outstring1 = "";
		    string outstring2 = "";
			string outstring3 = "";
			string plotString = "plot";
			
			stream.WriteLine();

			for (int i = 0; i < itemsselected.Count; i++)
			{
				// The trailing separator lets FILEn be built by plain string concatenation with
				// EXTn further down.
				outstring1 = "'" + Path.GetDirectoryName(datafield.OverlayItems[itemnumber[i]].Filename) + Path.DirectorySeparatorChar + "'";
				stream.WriteLine("FOLDER" + (i + 1).ToString() + " = " + outstring1);
				// The script reads the source file itself, in its folder.
				outstring2 = "'" + Path.GetFileName(datafield.OverlayItems[itemnumber[i]].Filename) + "'";
				// Each EXT line is followed by a blank line.
				stream.WriteLine("EXT" + (i + 1).ToString() + " = " + outstring2 + Environment.NewLine);
			}

			stream.WriteLine();
			for (int i = 0; i < itemsselected.Count; i++)
			{
			   // The '.' operator joins gnuplot strings. For example, /d/run1/a.dat gives FOLDER1
			   // = '/d/run1/', EXT1 = 'a.dat' and FILE1 = '/d/run1/a.dat'.
			   stream.WriteLine("FILE" + (i + 1).ToString() + " = FOLDER" + (i + 1).ToString() + ".EXT" + (i + 1).ToString());
			}

			stream.WriteLine();
			for (int i = 0; i < itemsselected.Count; i++)
			{
				// Only the first clause starts with "plot"; later ones are tab-indented
				// continuations.
				if (i!= 0)
					plotString = "\t";
				outstring3 = datafield.OverlayItems[itemnumber[i]].ValueName[itemsselected[i]] + nameAddition[i];
				// Column 1 of the data file is the coordinate, so value index k is read from
				// column k+2; index 0 is column 2. Each clause ends with ", \" to continue the
				// plot command.
				stream.WriteLine(plotString + " FILE" + (i + 1).ToString() + " using 1:" + (itemsselected[i]+2).ToString() + " title \"" + outstring3 + " \" " + supbScript + " ls " + (i + 1).ToString() + ", \\");
			}
		}

		/// <summary>
		/// Current curves take numbers 1..currentsize and overlays follow. For example, valueindex
		/// {0, 2} plus one overlay gives FILE1 and FILE2 (both the current file, columns 2 and 4)
		/// and FILE3 for the overlay with ls 3.
		/// </summary>
		public void Pltplots_visible(StreamWriter stream, Datasets datafield, List<int> valueindex, List<int> itemsselected, List<int> itemnumber)
		{
			string outstring1 = "";
			string outstring2 = "";
			string outstring3 = "";
			string plotString = "plot";

			int currentsize = valueindex.Count;

			stream.WriteLine();
			stream.WriteLine();

			for (int i = 0; i < valueindex.Count; i++)
			{
				// Each current curve gets its own FOLDER/EXT pair even though all of them name the
				// same file.
				outstring1 = "'" + Path.GetDirectoryName(datafield.CurrentItem.Filename) + Path.DirectorySeparatorChar + "'";
				stream.WriteLine("FOLDER" + (i + 1).ToString() + " = " + outstring1);
				outstring2 = "'" + Path.GetFileName(datafield.CurrentItem.Filename) + "'";
				stream.WriteLine("EXT" + (i + 1).ToString() + " = " + outstring2 + Environment.NewLine);
			}
			for (int i = 0; i < itemsselected.Count; i++)
			{
				outstring1 = "'" + Path.GetDirectoryName(datafield.OverlayItems[itemnumber[i]].Filename) + Path.DirectorySeparatorChar + "'";
				// The offset by currentsize keeps overlay variable names from colliding with the
				// current curves' names.
				stream.WriteLine("FOLDER" + (i + currentsize + 1).ToString() + " = " + outstring1);
				outstring2 = "'" + Path.GetFileName(datafield.OverlayItems[itemnumber[i]].Filename) + "'";
				stream.WriteLine("EXT" + (i + currentsize + 1).ToString() + " = " + outstring2 + Environment.NewLine);
			}


			stream.WriteLine();
			for (int i = 0; i < valueindex.Count; i++)
			{
				stream.WriteLine("FILE" + (i + 1).ToString() + " = FOLDER" + (i + 1).ToString() + ".EXT" + (i + 1).ToString());
			}
			for (int i = 0; i < itemsselected.Count; i++)
			{
				stream.WriteLine("FILE" + (i + currentsize + 1).ToString() + " = FOLDER" + (i + currentsize + 1).ToString() + ".EXT" + (i + currentsize + 1).ToString());
			}

			stream.WriteLine();
			for (int i = 0; i < valueindex.Count; i++)
			{
				if (i != 0)
					plotString = "\t";
				// Current curves get no suffix; only overlay keys use nameAddition.
				outstring3 = datafield.CurrentItem.ValueName[valueindex[i]];
				stream.WriteLine(plotString + " FILE" + (i + 1).ToString() + " using 1:" + (valueindex[i]+2).ToString() + " title \"" + outstring3 + " \" " + supbScript + " ls " + (i + 1).ToString() + ", \\");
			}
			// Overlay clauses always continue the plot command begun by the current curves.
			plotString = "\t";
			for (int i = 0; i < itemsselected.Count; i++)
			{
				// nameAddition is indexed by overlay position i, not by the shifted curve number.
				outstring3 = datafield.OverlayItems[itemnumber[i]].ValueName[itemsselected[i]] + nameAddition[i];
				stream.WriteLine(plotString + " FILE" + (i + currentsize + 1).ToString() + " using 1:" + (itemsselected[i] + 2).ToString() + " title \"" + outstring3 + " \" " + supbScript + " ls " + (i + 1 + currentsize).ToString() + ", \\");
			}
		}

		/// <summary>
		/// Same layout as the overlay writer, but every FILE variable points at the current item's
		/// file and the columns come from valueindex.
		/// </summary>
		public void Pltplots_current(StreamWriter stream, Datasets datafield, List<int> valueindex)
		{
			string outstring1 = "";
			string outstring2 = "";
			string outstring3 = "";
			string plotString = "plot";

			stream.WriteLine();
			for (int i = 0; i < valueindex.Count; i++)
			{
				outstring1 = "'" + Path.GetDirectoryName(datafield.CurrentItem.Filename) + Path.DirectorySeparatorChar + "'";
				stream.WriteLine("FOLDER" + (i + 1).ToString() + " = " + outstring1);
				outstring2 = "'" + Path.GetFileName(datafield.CurrentItem.Filename) + "'";
				stream.WriteLine("EXT" + (i + 1).ToString() + " = " + outstring2 + Environment.NewLine);
			}

			for (int i = 0; i < valueindex.Count; i++)
			{
				stream.WriteLine("FILE" + (i + 1).ToString() + " = FOLDER" + (i + 1).ToString() + ".EXT" + (i + 1).ToString());
			}

			stream.WriteLine();
			for (int i = 0; i < valueindex.Count; i++)
			{
				if (i != 0)
					plotString = "\t";
				outstring3 = datafield.CurrentItem.ValueName[valueindex[i]];
				stream.WriteLine(plotString + " FILE" + (i + 1).ToString() + " using 1:" + (valueindex[i] + 2).ToString() + " title \"" + outstring3 + " \" " + supbScript + " ls " + (i + 1).ToString() + ", \\");
			}
		}




        // ^^^^^^^^^^^^^^^^^^^^^^^^^^ end of 1d exports ^^^^^^^^^^^^^^^^^^^

        // 2d exports

        /// <summary>
        /// General method to export gnuplot script of an overlayed 2D plot.
        /// </summary>
        public void Exporter_2D_overlay(Datasets datafield, string Filename, List<int> itemsselected, List<int> itemnumber, ScienceKit.CurveStyle cs, bool isauto)
        {
            if (!RemValues)
            {
                ExGnuOptions2D = new ExportGnuplotOptions();
            }

            // The dialog result is not checked, so its field values are used whether it was
            // confirmed or not.
            ExGnuOptions2D.ShowDialog();

            this.graphtitle = ExGnuOptions2D.GraphTitle;
            this.xaxislabel = ExGnuOptions2D.XaxisLabel;
            this.yaxislabel = ExGnuOptions2D.YaxisLabel;
            this.graphstyle = ExGnuOptions2D.GraphStyle;
            this.RemValues = ExGnuOptions2D.RemSettings;

            double fileMinx = 0;
            double fileMaxx;
            double fileMinY;

            double fileMaxY;

            // The range is taken from the first and last grid coordinates on each axis, using the
            // point counts NoPoints[0] and NoPoints[1].
            double coordMinx = datafield.OverlayItems[itemnumber[0]].Coord[0, 0];
            double coordMaxx = datafield.OverlayItems[itemnumber[0]].Coord[0, datafield.OverlayItems[itemnumber[0]].NoPoints[0] - 1];
            double coordMinY = datafield.OverlayItems[itemnumber[0]].Coord[1, 0];
            double coordMaxY = datafield.OverlayItems[itemnumber[0]].Coord[1, datafield.OverlayItems[itemnumber[0]].NoPoints[1] - 1];

            // Descending grids are swapped: x coordinates running 10..0 give fileMinx 0 and
            // fileMaxx 10. Equal ends give a zero-width range.
            if (coordMinx >= coordMaxx)
            {
                fileMaxx = coordMinx;
                fileMinx = coordMaxx;
            }
            else
            {
                fileMinx = coordMinx;
                fileMaxx = coordMaxx;
            }

            if (coordMinY >= coordMaxY)
            {
                fileMaxY = coordMinY;
                fileMinY = coordMaxY;
            }
            else
            {
                fileMinY = coordMinY;
                fileMaxY = coordMaxY;
            }


            // Defaults are stored back into the fields, so they persist into a later lastSetting
            // export.
            if (graphtitle == "")
                graphtitle = datafield.OverlayItems[itemnumber[0]].ValueName[itemsselected[0]];
            if (xaxislabel == "")
                xaxislabel = datafield.OverlayItems[itemnumber[0]].CoordName[0];
            if (yaxislabel == "")
                yaxislabel = datafield.OverlayItems[itemnumber[0]].CoordName[1];
            
            StreamWriter stream = new StreamWriter(Filename);

            Pltheader_2d(stream, datafield, cs, fileMinx, fileMaxx, fileMinY, fileMaxY, isauto, graphtitle, xaxislabel, yaxislabel);
            Pltplots_2d_overlay(stream, datafield, itemsselected, itemnumber, graphstyle);

            stream.Close();
        }

        /// <summary>
        /// General method to export gnuplot script of a 2D plot.
        /// </summary>
        public void Exporter_2D_current(Datasets datafield, string Filename, List<int> valueindex, ScienceKit.CurveStyle cs, double minx, double maxx, double miny, double maxy, bool isauto, bool lastSetting)
        {
            if (!lastSetting)
            {
                if (!RemValues)
                {
                    ExGnuOptions2D = new ExportGnuplotOptions();
                }

                ExGnuOptions2D.ShowDialog();

                this.graphtitle = ExGnuOptions2D.GraphTitle;
                this.xaxislabel = ExGnuOptions2D.XaxisLabel;
                this.yaxislabel = ExGnuOptions2D.YaxisLabel;
                this.graphstyle = ExGnuOptions2D.GraphStyle;
                this.RemValues = ExGnuOptions2D.RemSettings;
            }

            // Only empty fields get defaults; a title filled on an earlier call keeps that item's
            // name.
            if (graphtitle == "")
                graphtitle = datafield.CurrentItem.ValueName[valueindex[0]];
            if (xaxislabel == "")
                xaxislabel = datafield.CurrentItem.CoordName[0];
            if (yaxislabel == "")
                yaxislabel = datafield.CurrentItem.CoordName[1];

            StreamWriter stream = new StreamWriter(Filename);

            Pltheader_2d(stream, datafield, cs, minx, maxx, miny, maxy, isauto, graphtitle, xaxislabel, yaxislabel);
            Pltplots_2d_current(stream, datafield, valueindex, graphstyle);

            stream.Close();
        }

        public void Pltheader_2d(StreamWriter stream, Datasets datafield, ScienceKit.CurveStyle cs, double minx, double maxx, double miny, double maxy, bool isauto, String GraphTitle, String XaxisLabel, String YaxisLabel)
        {
            // temp is the ratio of the y span to the x span. For x 0..10 and y 0..5, temp is 0.5
            // and the script gets "set size ratio 0.5". Ratios above 4 or below 0.25, including
            // negative ones from reversed ranges and the infinity from a zero x span, fall back to
            // "set size 1,1".
            double temp = (maxy - miny) / (maxx - minx);
            stream.Write("if (strstrt(GPVAL_TERMINALS, \" wxt \") > 0) { set terminal wxt persist size 1000, 600 font \"sans - serif\" } \n");
            // In auto mode no ranges are written and gnuplot scales to the data.
            if (!isauto)
            {
                stream.Write("set xrange [" + minx.ToString(CultureInfo.InvariantCulture) + ":" + maxx.ToString(CultureInfo.InvariantCulture) + "] \n");
                stream.Write("set yrange [" + miny.ToString(CultureInfo.InvariantCulture) + ":" + maxy.ToString(CultureInfo.InvariantCulture) + "] \n");
            }
            if ((temp > 4.0) || (temp < 0.25))
            {
                stream.Write("set size 1,1  \n");
            }
            else
            {
                stream.Write("set size ratio " + temp.ToString(CultureInfo.InvariantCulture) + " \n");
            }

            // Labels and the title are padded with a space inside the quotes.
            stream.Write("set xlabel \" " + XaxisLabel + " \" \n");
            stream.Write("set ylabel \" " + YaxisLabel + " \" \n");
            stream.Write("set title \" " + GraphTitle + " \" \n");

            // With ticslevel 0, the base of a 3D plot sits on the xy plane.
            stream.Write("set ticslevel 0\n");
            // Plot clauses without an explicit title then add no key entry.
            stream.Write("set key noautotitles \n");
            stream.Write("set palette rgbformula  22,13,10\n");
        }

        /// <summary>
        /// Writes the first selected overlay's 2D grid as the inline datablock $map1, then appends
        /// GraphStyle, which must contain the plot command that uses $map1.
        /// </summary>
        public void Pltplots_2d_overlay(StreamWriter stream, Datasets datafield, List<int> itemsselected, List<int> itemnumber, String GraphStyle)
        {
            int[] dirx = new int[3];
            int[] diry = new int[3];
            int[] dirz = new int[3];
            // rel[r, c] maps loop variable r (0 = lx, 1 = ly, 2 = the slice index i) to Value
            // dimension c. Here it is the identity, so Value[v, lx, ly, 0] is read.
            int[,] rel = new int[3, 3];
            int i;

            for (i = 0; i < 3; i++)
            {
                dirx[i] = 0;
                diry[i] = 0;
                dirz[i] = 0;
            }

            dirx[0] = 1;
            diry[1] = 1;
            dirz[2] = 1;
            rel[0, 0] = 1;
            rel[1, 1] = 1;
            rel[2, 2] = 1;

            stream.Write("$map1 << EOD \n");
            i = 0;
            // With no value dimensions the datablock is left empty.
            if (datafield.OverlayItems[itemnumber[0]].NofValueDim > 0)
            {
                for (int ly = 0; ly < datafield.OverlayItems[itemnumber[0]].NoPoints[1]; ly++)
                {
                    for (int lx = 0; lx < datafield.OverlayItems[itemnumber[0]].NoPoints[0]; lx++)
                    {
                        // Each data line is "x<TAB>y<TAB>value" with invariant decimals, and the
                        // lines run over x inside each y row.
                        stream.Write(datafield.OverlayItems[itemnumber[0]].Coord[0, lx].ToString(CultureInfo.InvariantCulture) + "\t");
                        stream.Write(datafield.OverlayItems[itemnumber[0]].Coord[1, ly].ToString(CultureInfo.InvariantCulture) + "\t");

                        stream.Write(datafield.OverlayItems[itemnumber[0]].Value[itemsselected[0],
                                    lx * rel[0, 0] + ly * rel[1, 0] + i * rel[2, 0],
                                    lx * rel[0, 1] + ly * rel[1, 1] + i * rel[2, 1],
                                    lx * rel[0, 2] + ly * rel[1, 2] + i * rel[2, 2]].ToString(CultureInfo.InvariantCulture) + "\n");
                    }
                    // A blank line after each y row marks a new scan line, which gnuplot needs to
                    // read the block as a grid.
                    stream.Write("\n");
                }
            }
            stream.Write("EOD \n");
            // The dialog text is appended exactly as entered, with no newline added.
            stream.Write(GraphStyle);


           }
        /// <summary>
        /// Export GNUPLOT Code from Cut/currentItem
        /// </summary>
        public void Pltplots_2d_current(StreamWriter stream, Datasets datafield, List<int> valueindex, String GraphStyle)
        {
            int[] dirx = new int[3];
            int[] diry = new int[3];
            int[] dirz = new int[3];
            int[,] rel = new int[3, 3];
            int i;

            for (i = 0; i < 3; i++)
            {
                dirx[i] = 0;
                diry[i] = 0;
                dirz[i] = 0;
            }

            // XCoord, YCoord and ZCoord must be three distinct values in 0..2. A value outside
            // that range fails on these three-element arrays.
            dirx[datafield.XCoord] = 1;
            diry[datafield.YCoord] = 1;
            dirz[datafield.ZCoord] = 1;
            // This routes lx into dimension XCoord, ly into YCoord and the fixed slice i into
            // ZCoord. For example, XCoord 2, YCoord 0, ZCoord 1 and CurrentZIndex 5 read Value[v,
            // ly, 5, lx].
            rel[0, datafield.XCoord] = 1;
            rel[1, datafield.YCoord] = 1;
            rel[2, datafield.ZCoord] = 1;

            stream.Write("$map1 << EOD \n");
            // Only the slice at CurrentZIndex along the third axis is exported.
            i = datafield.CurrentZIndex;
            if (datafield.CurrentItem.NofValueDim > 0)
            {
                for (int ly = 0; ly < datafield.CurrentItem.NoPoints[datafield.YCoord]; ly++)
                {
                    for (int lx = 0; lx < datafield.CurrentItem.NoPoints[datafield.XCoord]; lx++)
                    {
                        // The coordinates come from the grid axes chosen as x and y, so the data
                        // lines match the displayed cut.
                        stream.Write(datafield.CurrentItem.Coord[datafield.XCoord, lx].ToString(CultureInfo.InvariantCulture) + "\t");
                        stream.Write(datafield.CurrentItem.Coord[datafield.YCoord, ly].ToString(CultureInfo.InvariantCulture) + "\t");
                        

                        stream.Write(datafield.CurrentItem.Value[valueindex[0],
                                    lx * rel[0, 0] + ly * rel[1, 0] + i * rel[2, 0],
                                    lx * rel[0, 1] + ly * rel[1, 1] + i * rel[2, 1],
                                    lx * rel[0, 2] + ly * rel[1, 2] + i * rel[2, 2]].ToString(CultureInfo.InvariantCulture) + "\n");
                    }
                    stream.Write("\n");
                }
            }
            stream.Write("EOD \n");
            stream.Write(GraphStyle);
        }


	}
}
