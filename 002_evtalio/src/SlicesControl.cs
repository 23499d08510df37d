/*
 * Draws two line diagrams through the marker of a colour map. The upper one follows the checked
 * value along the displayed x coordinate at the marker's y index. The lower one follows it along
 * the displayed y coordinate at the marker's x index. New datasets, a new marker or a resize of
 * either diagram redraws both through UpdateSlices, and DrawSlice reads each value through
 * ViewGraphControl.ValueAt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScienceKit;

namespace evtalio
{
    /// <summary>
    /// Shows the horizontal and the vertical slice through the marker of the colour map in
    /// ViewGraphControl: the checked value along the displayed x coordinate (upper diagram) and
    /// along the displayed y coordinate (lower diagram), with the marker position drawn as a line.
    /// </summary>
    public class SlicesControl : UserControl
    {
        private DiagramControl horizontalDiagram;
        private DiagramControl verticalDiagram;
        private Datasets datas;
        private MarkerMovedEventArgs point;

        public SlicesControl()
        {
            TableLayoutPanel layout = new TableLayoutPanel();
            horizontalDiagram = new DiagramControl();
            verticalDiagram = new DiagramControl();
            SuspendLayout();
            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 1;
            layout.RowCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            horizontalDiagram.Dock = DockStyle.Fill;
            verticalDiagram.Dock = DockStyle.Fill;
            horizontalDiagram.Resize += (s, e) => UpdateSlices();
            verticalDiagram.Resize += (s, e) => UpdateSlices();
            layout.Controls.Add(horizontalDiagram, 0, 0);
            layout.Controls.Add(verticalDiagram, 0, 1);
            Controls.Add(layout);
            Name = "SlicesControl";
            ResumeLayout(false);
        }

        /// <summary>
        /// The datasets of the graph view; null clears the slices.
        /// </summary>
        public Datasets Datas
        {
            get { return datas; }
            set
            {
                datas = value;
                UpdateSlices();
            }
        }

        /// <summary>
        /// Stores the marker's coordinates and grid indexes and redraws; until the first call point
        /// is null, so both diagrams stay empty.
        /// </summary>
        public void SetNewPoint(MarkerMovedEventArgs e)
        {
            point = e;
            UpdateSlices();
        }

        private void UpdateSlices()
        {
            SciData data = datas?.CurrentItem;
            // k is the checked value dimension, -1 without datasets, so the guard below also
            // catches a missing datasets object.
            int k = (datas != null) ? datas.CheckedCurve2D3D : -1;
            // Slices need map data: with no marker, a one-dimensional or empty display, a
            // dimension outside the value dimensions or a marker index beyond its axis's point
            // count, both images are cleared.
            if (data == null || point == null || datas.Type == DisplayType.xv1D || datas.Type == DisplayType.none || k < 0 || k >= data.NofValueDim
                || point.XIndex >= data.NoPoints[datas.XCoord] || point.YIndex >= data.NoPoints[datas.YCoord])
            {
                horizontalDiagram.Image = null;
                verticalDiagram.Image = null;
                return;
            }
            try
            {
                // The horizontal slice runs i over every point of the x coordinate with the
                // marker's y index held; the vertical one holds the x index and runs over the y
                // coordinate.
                DrawSlice(horizontalDiagram, data, k, datas.XCoord, point.X, (i) => ViewGraphControl.ValueAt(datas, data, k, i, point.YIndex));
                DrawSlice(verticalDiagram, data, k, datas.YCoord, point.Y, (i) => ViewGraphControl.ValueAt(datas, data, k, point.XIndex, i));
            }
            catch (Exception)
            {
                // a slice that cannot be drawn (e.g. a too small control) is left empty
                horizontalDiagram.Image = null;
                verticalDiagram.Image = null;
            }
        }

        private void DrawSlice(DiagramControl d, SciData data, int k, int axis, double marker, Func<int, double> valueAt)
        {
            int n = data.NoPoints[axis];
            double[] x = new double[n];
            double[] y = new double[n];
            double ymin = double.MaxValue, ymax = double.MinValue;
            for (int i = 0; i < n; i++)
            {
                x[i] = data.Coord[axis, i];
                y[i] = valueAt(i);
                ymin = Math.Min(ymin, y[i]);
                ymax = Math.Max(ymax, y[i]);
            }
            // The x scale is the dataset's whole coordinate range, not the slice's own, so it does
            // not change with the slice values.
            d.MinX = (float)datas.MinCoord(axis);
            d.MaxX = (float)datas.MaxCoord(axis);
            // The value range is widened by 5% on each side: values from 2 to 12 give a range of
            // 10, so MinY is 1.5 and MaxY is 12.5.
            d.MinY = (float)(ymin - (ymax - ymin) * 0.05);
            d.MaxY = (float)(ymax + (ymax - ymin) * 0.05);
            d.AxisLabelX = data.CoordName[axis];
            d.AxisLabelY = data.ValueName[k];
            d.Start();
            d.SetAxisTicks();
            if (Properties.Settings.Default.ShowDiagramGrid)
                d.DrawGrid();
            // Later calls draw over earlier ones, so the blue curve lies over the grid and the
            // gray marker line, and the axes lie on top.
            d.DrawVerticalLine(marker, Pens.Gray);
            // A single point cannot form a line, so it is drawn as a point.
            d.DrawLinesFromArray(Pens.Blue, x, y, 0, n, (n == 1) ? CurveStyle.Points : CurveStyle.Lines, false);
            d.DrawAxes();
            d.Finish();
        }
    }
}
