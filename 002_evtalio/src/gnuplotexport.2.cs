/*
 * Writes gnuplot scripts for loaded data sets. The 1D exporters write a header through pltheader
 * and then plot clauses that read columns from a .dat file next to the item's file. The 2D
 * exporters show ExportGnuplotOptions as a modal dialog and keep its title, labels, style and
 * remember flag in fields. They then write a header with ranges, aspect ratio and palette, an
 * inline $map1 data block, and the user's style text. exporter_2D_lastCurrent repeats a 2D current
 * export from those stored fields without the dialog, so it relies on an earlier dialog-based
 * export on the same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;



using ScienceKit;


namespace evtalio
{
    partial class gnuplotexport
    {
        /// <summary>
        /// Kept between exports: while RemValues is true the same dialog object is shown again,
        /// otherwise each 2D export replaces it with a fresh one.
        /// </summary>
        ExportGnuplotOptions ExGnuOptions2D = new ExportGnuplotOptions();

        /// <summary>
        /// Values copied from the last accepted dialog. Until a dialog-based 2D export has run they
        /// are null; null is not equal to "", so no defaults are substituted, and concatenation
        /// writes it as nothing. exporter_2D_lastCurrent would then emit empty labels and title and
        /// no plot command.
        /// </summary>
        string graphtitle; string xaxislabel; string yaxislabel; string graphstyle; bool RemValues;

        /// <summary>
        /// The file at Filename is created or overwritten; the shared 1D header is written first,
        /// then the overlay plot clauses.
        /// </summary>
        public void exporter_1D_overlay(Datasets datafield, string Filename, List<int> itemsselected, List<int> itemnumber, CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto)
        {
            StreamWriter stream = new StreamWriter(Filename);
           
            pltheader(stream, datafield, cs, minx, maxx, miny, maxy, isauto);
            pltplots_overlay(stream, datafield, itemsselected, itemnumber);
            
            stream.Close();

        }

        /// <summary>
        /// Same header as the overlay export, followed by one plot clause per entry of valueindex,
        /// all read from the current item's data file.
        /// </summary>
        public void exporter_1D_current(Datasets datafield, string Filename, List<int> valueindex, CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto) 
        {
            StreamWriter stream = new StreamWriter(Filename);


            pltheader(stream, datafield, cs, minx, maxx, miny, maxy, isauto);
            
            pltplots_current(stream, datafield, valueindex);
            
            stream.Close();
            
        }

        /// <summary>
        /// Writes one plot clause per selected value column of the current item, separated by
        /// commas. Column numbers are the value index plus two, since column 1 holds the coordinate.
        /// </summary>
        public void pltplots_current(StreamWriter stream, Datasets datafield, List<int> valueindex)
        {
            // The fixed colours are picked by the position i in valueindex. Whether a fixed or a
            // random colour is used depends on the column number valueindex[i].
            List<string> colors = new List<string>();
            colors.Add("FF0000");
            colors.Add("00FF00");
            colors.Add("0000FF");
            colors.Add("F0F00F");
            colors.Add("0FFFF0");

            stream.Write("plot");
            // Seed 0 makes the random colours for columns 5 and above the same on every export.
            Random random = new Random(0);

            for (int i = 0; i < valueindex.Count; i++)
            {
                // The data file is the item's file with its extension replaced by .dat, for
                // example C:\runs\a.out becomes C:\runs\a.dat; the name is the same on every pass
                // of the loop.
                string Filename = System.IO.Path.Combine(Path.GetDirectoryName(datafield.CurrentItem.Filename), Path.GetFileNameWithoutExtension(datafield.CurrentItem.Filename));
                if (i > 0)
                    stream.Write(",");

                if (valueindex[i] < 5)
                {
                    // noenhanced keeps characters such as underscores in value names literal in
                    // the legend. Example: valueindex[i] = 0 writes 'using 1:2'.
                    stream.Write(" '" + Filename + ".dat'  using 1:" + (valueindex[i] + 2).ToString() + " title \"" + datafield.CurrentItem.ValueName[valueindex[i]] + " \" noenhanced  linetype rgb \"#" + colors[i] +"\" pt 5");
                }

                else 
                {
                    // The three random bytes are written as six hex digits, giving an arbitrary
                    // colour for that column.
                    int G = random.Next(256);
                    int B = random.Next(256);
                    int R = random.Next(256);

                   stream.Write(" '" + Filename + ".dat'  using 1:" + (valueindex[i] + 2).ToString() + " title \"" + datafield.CurrentItem.ValueName[valueindex[i]]  + " \" noenhanced  linetype rgb \"#" + G.ToString("X2") + B.ToString("X2") + R.ToString("X2") + "\" pt 5");
                }

            }
            stream.Write("\n");
 
           
        }

        /// <summary>
        /// With isauto only the x axis is set to autoscale to the data extremes. Otherwise the plot
        /// gets a 0.75 aspect ratio and the passed ranges, formatted with the invariant culture so
        /// the numbers use a decimal point whatever the system locale.
        /// </summary>
        public void pltheader(StreamWriter stream, Datasets datafield, CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto)
        {
            stream.Write("set terminal wxt size 1000, 600 font \"sans - serif\" \n");

            if (isauto)
            {
            stream.Write("set autoscale xfix\n");
            }
            else 
            {
            stream.Write(" set size ratio 0.75 \n");
            stream.Write(" set autoscale xfix \n");
            stream.Write(" set autoscale yfix \n");
            stream.Write("set xrange [" + minx.ToString(CultureInfo.InvariantCulture) + ":" + maxx.ToString(CultureInfo.InvariantCulture) + "] \n");
            stream.Write("set yrange [" +  miny.ToString(CultureInfo.InvariantCulture) + ":" + maxy.ToString(CultureInfo.InvariantCulture) + "] \n");
            
            }
            stream.Write("set grid\n");
            stream.Write("set key rmargin\n");
            
                // A CurveStyle other than these three writes no style line, leaving gnuplot's
                // default.
                if (cs == CurveStyle.PointsAndLines)
                {
                    stream.Write("set style data linespoints\n");
                }
                if (cs == CurveStyle.Points)
                {
                    stream.Write("set style data points\n");
                }
                if (cs == CurveStyle.Lines)
                {
                    stream.Write("set style data lines\n");
                }
                
                stream.Write("set pointsize 0.6\n");
                stream.Write("set key Left width 3 height 1.5 spacing 0.8 reverse box\n");
                // The y label is always the first value name, even when other value columns are
                // plotted.
                stream.Write("set xlabel \" " + datafield.CurrentItem.CoordName[0] + " \" \n");
                stream.Write("set ylabel \" " + datafield.CurrentItem.ValueName[0] + " \" \n");
        }

        /// <summary>
        /// The output file is created before the dialog is shown, so an existing file at Filename
        /// is overwritten whatever is entered. The dialog's entries are copied into the fields
        /// before the header and data are written.
        /// </summary>
        public void exporter_2D_overlay(Datasets datafield, string Filename, List<int> itemsselected, List<int> itemnumber, CurveStyle cs, bool isauto)
        {
            StreamWriter stream = new StreamWriter(Filename);
            if (RemValues == false)
            {
                ExGnuOptions2D = new ExportGnuplotOptions();
              
            }


            ExGnuOptions2D.ShowDialog();
            graphtitle = ExGnuOptions2D.GraphTitle; xaxislabel = ExGnuOptions2D.XaxisLabel; yaxislabel = ExGnuOptions2D.YaxisLabel; graphstyle = ExGnuOptions2D.GraphStyle; RemValues = ExGnuOptions2D.RemSettings;


            pltheader_2d_overlay(stream, datafield, cs, isauto, itemsselected, itemnumber, graphtitle, xaxislabel, yaxislabel);
            pltplots_2d_overlay(stream, datafield, itemsselected, itemnumber, graphstyle);

            stream.Close();

        }


        public void pltheader_2d_overlay(StreamWriter stream, Datasets datafield, CurveStyle cs, bool isauto, List<int> itemsselected, List<int> itemnumber, string GraphTitle, string XaxisLabel, string YaxisLabel)
        {
            // Empty entries fall back to the first selected overlay item: its selected value name
            // becomes the title, and its first two coordinate names become the axis labels. Only
            // itemnumber[0] and itemsselected[0] are used.
            if (GraphTitle == "")
            {
                GraphTitle = datafield.OverlayItems[itemnumber[0]].ValueName[itemsselected[0]];
            }

            if (XaxisLabel == "")
            {
                XaxisLabel = datafield.OverlayItems[itemnumber[0]].CoordName[0];
            }
            if (YaxisLabel == "")
            {
                YaxisLabel = datafield.OverlayItems[itemnumber[0]].CoordName[1];
            }

            
            // a, b, c and d are the first and last grid coordinates on x and y. Ordering each pair
            // handles grids stored in descending order; for example, x coordinates running from 10
            // down to 0 give minx 0 and maxx 10.
            double a = datafield.OverlayItems[itemnumber[0]].Coord[0, 0];
            
            double b = datafield.OverlayItems[itemnumber[0]].Coord[0, (datafield.OverlayItems[itemnumber[0]].NoPoints[0]-1)];
            
            double c = datafield.OverlayItems[itemnumber[0]].Coord[1, 0];

            double d = datafield.OverlayItems[itemnumber[0]].Coord[1, (datafield.OverlayItems[itemnumber[0]].NoPoints[1]-1)];


            double minx = 0; double maxx = minx;
            double miny = 0; double maxy = miny;

            if (a >= b)
            {
                maxx = a; minx = b;
            }
            else { minx = a; maxx = b; }


            if (c >= d)
            {
                maxy = c; miny = d;
            }
            else { miny = c; maxy = d; }

            // Example: x from 0 to 100 and y from 0 to 50 give ratio 0.5 and "set size ratio 0.5".
            // Ratios above 4 or below 0.25 write "set size 1,1" instead, and a zero x extent with
            // a nonzero y extent gives infinity, which takes that branch too.
            double ratio = (maxy - miny) / (maxx - minx);

            stream.Write("set terminal wxt size 1000, 600 font \"sans - serif\" \n");

            // With isauto no range lines are written, and gnuplot chooses the ranges itself.
            if (isauto)
            {
            }
            else
            { 
            stream.Write("set xrange [" + minx.ToString() + ":" + maxx.ToString() + "] \n");
            stream.Write("set yrange [" + miny.ToString() + ":" + maxy.ToString() + "] \n"); 
            }


           
                if ((ratio > 4.0d) || (ratio < 0.25d))
                {
                    stream.Write("set size 1,1  \n"); 
                }
                else
                {
                    stream.Write("set size ratio " + ratio.ToString(CultureInfo.InvariantCulture) + " \n");
                }
           

            stream.Write("set xlabel \" " + XaxisLabel + " \" \n");
            stream.Write("set ylabel \" " + YaxisLabel + " \" \n");
            stream.Write("set title \" " + GraphTitle + " \" \n");
            stream.Write("set ticslevel 0\n");
            stream.Write("set key noautotitles \n");
            // ticslevel 0 puts the base of the z axis on the xy plane. The palette formula sets
            // the colour map used by plots drawn from the block.
            stream.Write("set palette rgbformula  22,13,10\n");



        }

        /// <summary>
        /// Writes the grid of the first selected item as a gnuplot inline data block named $map1.
        /// GraphStyle is then appended verbatim, so the plot command itself must come from the
        /// dialog's style text.
        /// </summary>
        public void pltplots_2d_overlay(StreamWriter stream, Datasets datafield, List<int> itemsselected, List<int> itemnumber, string GraphStyle)
        {

            List<string> colors = new List<string>();
            colors.Add("FF0000");
            colors.Add("00FF00");
            colors.Add("0000FF");
            colors.Add("F0F00F");
            colors.Add("0FFFF0");

            int[] xcoord = new int[3];
             int[] ycoord = new int[3];
             int[] zcoord = new int[3];
 
             int[,] diff = new int[3,3];
           
            
            int indexI;

            for (int i = 0; i < 3; i++)
            {
                xcoord[i] = 0;
                ycoord[i] = 0;
                zcoord[i] = 0;
            }

            xcoord[0] = 1;
            ycoord[1] = 1;
            zcoord[2] = 1;

            // diff is the identity here, so the lookup below reduces to Value[itemsselected[0],
            // xcor, ycor, 0], the first slice of the third dimension.
            diff[0, 0] = 1;
            diff[1, 1] = 1;
            diff[2, 2] = 1;

            stream.Write("$map1 << EOD \n");


            indexI = 0;
            if (datafield.OverlayItems[itemnumber[0]].NoValueDim > 0)
            {
                // Each row is x, y and value. The blank line after each y row separates scan
                // lines, so gnuplot reads the block as a grid. An item with no value dimensions
                // gives an empty block.
                for (int ycor = 0; ycor < datafield.OverlayItems[itemnumber[0]].NoPoints[1]; ycor++)
                {
                    for (int xcor = 0; xcor < datafield.OverlayItems[itemnumber[0]].NoPoints[0]; xcor++)
                    {

                        stream.Write(datafield.OverlayItems[itemnumber[0]].Coord[0, xcor].ToString(CultureInfo.InvariantCulture) + "\t");
                        stream.Write(datafield.OverlayItems[itemnumber[0]].Coord[1, ycor].ToString(CultureInfo.InvariantCulture) + "\t");

                        stream.Write(datafield.OverlayItems[itemnumber[0]].Value[itemsselected[0], xcor * diff[0, 0] + ycor * diff[1, 0] + indexI * diff[2, 0], xcor * diff[0, 1] + ycor * diff[1, 1] + indexI * diff[2, 1], xcor * diff[0, 2] + ycor * diff[1, 2] + indexI * diff[2, 2]].ToString(CultureInfo.InvariantCulture) + "\n");
                    }

                    stream.Write("\n");

                }
            }

            stream.Write("EOD \n");
            stream.Write(GraphStyle);

        }


        /// <summary>
        /// Unlike the overlay export, the dialog is shown before the file is created. The fields it
        /// fills are reused later by exporter_2D_lastCurrent.
        /// </summary>
        public void exporter_2D_current(Datasets datafield, string Filename, List<int> valueindex, CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto)
        {
            if (RemValues == false)
            {
                ExGnuOptions2D = new ExportGnuplotOptions();
              
            }
          

            ExGnuOptions2D.ShowDialog();
            StreamWriter stream = new StreamWriter(Filename);
            graphtitle = ExGnuOptions2D.GraphTitle; xaxislabel = ExGnuOptions2D.XaxisLabel; yaxislabel = ExGnuOptions2D.YaxisLabel; graphstyle = ExGnuOptions2D.GraphStyle; RemValues = ExGnuOptions2D.RemSettings;


            pltheader_2d_current(stream, datafield, cs, minx, maxx, miny, maxy, isauto, valueindex, graphtitle, xaxislabel, yaxislabel);
            pltplots_2d_current(stream, datafield, valueindex, graphstyle);

            stream.Close();
        
        }

        /// <summary>
        /// Reuses the title, labels and style from the last dialog-based export, combined with the
        /// caller's current ranges and value index.
        /// </summary>
        public void exporter_2D_lastCurrent(Datasets datafield, string Filename, List<int> valueindex, CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto)
        {
            StreamWriter stream = new StreamWriter(Filename);


            pltheader_2d_current(stream, datafield, cs, minx, maxx, miny, maxy, isauto, valueindex, graphtitle, xaxislabel, yaxislabel);
            pltplots_2d_current(stream, datafield, valueindex, graphstyle);

            stream.Close();

        }

        /// <summary>
        /// Unlike the overlay header, the ranges and aspect ratio come from the passed bounds
        /// rather than the data. Fallback labels come from the current item. Equal minx and maxx
        /// with different y bounds give an infinite ratio and the "set size 1,1" branch.
        /// </summary>
        public void pltheader_2d_current(StreamWriter stream, Datasets datafield, CurveStyle cs, float minx, float maxx, float miny, float maxy, bool isauto, List<int> valueindex, string GraphTitle, string XaxisLabel, string YaxisLabel)
        {
            if (GraphTitle == "")
            {
                GraphTitle = datafield.CurrentItem.ValueName[valueindex[0]];
            }

            if (XaxisLabel == "")
            {
                XaxisLabel = datafield.CurrentItem.CoordName[0];
            }
            if (YaxisLabel == "")
            {
                YaxisLabel = datafield.CurrentItem.CoordName[1];
            }

            double ratio = (maxy - miny) / (maxx - minx);

            stream.Write("set terminal wxt size 1000, 600 font \"sans - serif\" \n");

            if (isauto)
            {
                
            }
            else
            {
             stream.Write("set xrange [" + minx.ToString() + ":" + maxx.ToString() + "] \n");
            stream.Write("set yrange [" + miny.ToString() + ":" + maxy.ToString() + "] \n");
            }


            
                if ((ratio > 4.0d) || (ratio < 0.25d))
                {
                    stream.Write("set size 1,1  \n");
                }
                else
                {
                    stream.Write("set size ratio " + ratio.ToString() + " \n");
                }
            

            stream.Write("set xlabel \" " + XaxisLabel + " \" \n");
            stream.Write("set ylabel \" " + YaxisLabel + " \" \n");
            stream.Write("set title \" " + GraphTitle + " \" \n");
            stream.Write("set ticslevel 0\n");
            stream.Write("set key noautotitles \n");
            stream.Write("set palette rgbformula  22,13,10\n");



        }

        public void pltplots_2d_current(StreamWriter stream, Datasets datafield,  List<int> valueindex, string GraphStyle)
        {


            
            List<string> colors = new List<string>();
            colors.Add("FF0000");
            colors.Add("00FF00");
            colors.Add("0000FF");
            colors.Add("F0F00F");
            colors.Add("0FFFF0");

            int[] xcoord = new int[3];
             int[] ycoord = new int[3];
             int[] zcoord = new int[3];
 
             int[,] diff = new int[3,3];
           
            
            int indexI;

            for (int i = 0; i < 3; i++)
            {
                xcoord[i] = 0;
                ycoord[i] = 0;
                zcoord[i] = 0;
            }

            xcoord[datafield.XCoord] = 1;
            ycoord[datafield.YCoord] = 1;
            zcoord[datafield.ZCoord] = 1;

            // Row r of diff has a single 1 in the array dimension fed by loop variable r: row 0
            // for xcor, row 1 for ycor, row 2 for the fixed slice indexI. Example: XCoord 2,
            // YCoord 0 and ZCoord 1 turn the lookup below into Value[v, ycor, indexI, xcor].
            // XCoord, YCoord and ZCoord must be distinct values in 0..2, or two indices add up in
            // one dimension.
            diff[0, datafield.XCoord] = 1;
            diff[1, datafield.YCoord] = 1;
            diff[2, datafield.ZCoord] = 1;
          

            stream.Write("$map1 << EOD \n");


            // indexI is the current z slice, so the block holds one cross-section of a
            // three-dimensional item.
            indexI = datafield.CurrentZIndex;
            if (datafield.CurrentItem.NoValueDim > 0)
            {
                // The loops run over the point counts of the chosen axes, and coordinates come
                // from the matching rows of Coord. Only valueindex[0] is exported.
                for (int ycor = 0; ycor < datafield.CurrentItem.NoPoints[datafield.YCoord]; ycor++)
                {
                    for (int xcor = 0; xcor < datafield.CurrentItem.NoPoints[datafield.XCoord]; xcor++)
                    {
                        stream.Write(datafield.CurrentItem.Coord[datafield.XCoord,xcor] + "\t");
                        stream.Write(datafield.CurrentItem.Coord[datafield.YCoord,ycor] + "\t");

                        stream.Write(datafield.CurrentItem.Value[valueindex[0], xcor * diff[0, 0] + ycor * diff[1, 0] + indexI * diff[2, 0], xcor * diff[0, 1] + ycor * diff[1, 1] + indexI * diff[2, 1], xcor * diff[0, 2] + ycor * diff[1, 2] + indexI * diff[2, 2]] + "\n");
                    }

                    stream.Write("\n");


                }
            }

            stream.Write("EOD \n");
            stream.Write(GraphStyle);


        }

    }
}
