/*
 * Draws the datasets of the output panel and handles the user's zoom, marker and export actions on
 * them. A Datasets object holds the current data, the overlay list, the displayed range and the
 * slice state that all methods share. Setting Data resets zoom, slice and marker for a new file,
 * rebuilds the pens and tool controls, and redraws. Every redraw runs through UpdateDiagr: it
 * refreshes the checked and selected curve lists from the hidden dummyVGCListView, recomputes the
 * full-size range if asked, and then draws through DrawDiagram, which also drives PDF export. Zoom
 * dragging, shift-click, rescaleGraph and the tool controls change the shared range and then call
 * SafeUpdateDiagr, which turns an overflow into a reset to full size. The updatingControls flag
 * keeps change handlers quiet while code sets controls, and the outdated* flags force the curve
 * lists to be rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScienceKit;

namespace evtalio
{
    /// <summary>
    /// Graph view of the output panel: draws the Datasets on a ScienceKit.DiagramControl, 1D data
    /// as curves (the curves checked in GraphControl.CurvesListView, mirrored in dummyVGCListView)
    /// and 2D data, or a plane of 3D data, as a colour map of the checked value. Overlay curves
    /// are drawn dashed. Dragging with the zoom tool zooms into a rectangle, a shift-click zooms
    /// out; a click on a colour map sets the marker whose slices SlicesControl shows. The
    /// right-click menu copies the diagram or exports it as image or PDF.
    /// </summary>
    public class ViewGraphControl : UserControl
    {
        private DiagramControl diagram;
        private FlowLayoutPanel toolPanel;
        public CheckBox FullSizeCheckBox;
        private CheckBox logXCheckBox;
        private CheckBox logYCheckBox;
        private ComboBox colorScaleComboBox;
        private ComboBox planeComboBox;
        private NumericUpDown sliceNumeric;
        private Label sliceLabel;
        private PictureBox legendBox;
        private ListView overlayListView;
        private ContextMenuStrip diagramMenu;
        /// <summary>
        /// Hidden copy of GraphControl.CurvesListView: its Checked and Selected states say which
        /// curves are drawn and which are selected.
        /// </summary>
        public ListView dummyVGCListView = new ListView() { CheckBoxes = true, Visible = false };

        /// <summary>
        /// Shared state for all drawing. It holds the current item, the overlay entries, the
        /// displayed coordinate range, the plane type and the slice index.
        /// </summary>
        private Datasets datas = new Datasets();
        private ColorScale colorScale = new ColorScale();
        private Gnuplotexport gnuplot; // made on the first gnuplot export
        /// <summary>
        /// One pen per value index, looked up by curve index k when drawing.
        /// </summary>
        public Pen[] GraphPen = new Pen[0];
        /// <summary>
        /// The curve that rescaleGraph fits the y range to. In 1D the mouse readout also reports
        /// the value of this curve.
        /// </summary>
        public int currentRescaleCurve = 0;
        /// <summary>
        /// Indices of the selected curves. DrawDiagram draws these 2 px wider.
        /// </summary>
        public List<int> selectedCurvesList = new List<int>();
        private List<int> checkedCurvesList = new List<int>();
        /// <summary>
        /// Whoever changes the check or selection state of dummyVGCListView sets these flags.
        /// UpdateCurveLists rebuilds a list only while its flag is set or while the list view does
        /// not match the data.
        /// </summary>
        public bool outdatedCheckedList = true;
        public bool outdatedSelectedList = true;
        private bool firstLoad = false;
        private bool zoomToolSelected = true;
        /// <summary>
        /// True while code changes a tool control, so that the control's change handler neither
        /// redraws nor changes state.
        /// </summary>
        private bool updatingControls = false;
        /// <summary>
        /// Drag state of the left button: start point and the normalised rectangle painted in
        /// diagram_Paint.
        /// </summary>
        private Point dragStart;
        private Rectangle dragRect = Rectangle.Empty;
        private bool mouseDown = false;
        /// <summary>
        /// NaN means no marker is placed. For 2D and 3D data the Data setter and the plane change
        /// put it on the middle grid point.
        /// </summary>
        private double markerX = double.NaN, markerY = double.NaN;

        public event MarkerMovedEventHandler MarkerMoved;

        // same colours as the line types of the gnuplot style sheet (Gnuplotexport.createStylesheet)
        private static readonly Color[] curveColors = {
            Color.Red, Color.RoyalBlue, Color.Green, Color.DarkOrange, Color.Orange, Color.Purple, Color.Gray,
            Color.DeepPink, Color.FromArgb(19, 173, 181), Color.SeaGreen, Color.DarkRed, Color.Sienna, Color.Orchid, Color.Black,
            Color.Magenta, Color.Cyan, Color.LimeGreen, Color.Brown, Color.Gold, Color.DarkViolet, Color.DimGray };

        public ViewGraphControl()
        {
            // Must run before the colour map names are added to colorScaleComboBox, so that the
            // custom map entries show the names from the settings.
            InitializeColorScaleProperties();
            diagram = new DiagramControl();
            toolPanel = new FlowLayoutPanel();
            FullSizeCheckBox = new CheckBox();
            logXCheckBox = new CheckBox();
            logYCheckBox = new CheckBox();
            colorScaleComboBox = new ComboBox();
            planeComboBox = new ComboBox();
            sliceNumeric = new NumericUpDown();
            sliceLabel = new Label();
            legendBox = new PictureBox();
            overlayListView = new ListView();
            diagramMenu = new ContextMenuStrip();
            SuspendLayout();

            diagram.Dock = DockStyle.Fill;
            diagram.BackColor = SystemColors.Control;
            diagram.ContextMenuStrip = diagramMenu;
            diagram.MouseDown += new MouseEventHandler(diagram_MouseDown);
            diagram.MouseMove += new MouseEventHandler(diagram_MouseMove);
            diagram.MouseUp += new MouseEventHandler(diagram_MouseUp);
            diagram.Paint += new PaintEventHandler(diagram_Paint);
            // Goes through SafeUpdateDiagr so that an OverflowException from a resize ends in a
            // message and a full-size reset instead of leaving the event.
            diagram.Resize += (s, e) => SafeUpdateDiagr();

            toolPanel.Dock = DockStyle.Top;
            toolPanel.Height = 27;
            toolPanel.WrapContents = false;
            FullSizeCheckBox.Text = "Full size";
            // Its handler redraws only when the box becomes checked. Unchecking keeps the current
            // range.
            FullSizeCheckBox.Checked = true;
            FullSizeCheckBox.CheckedChanged += new EventHandler(FullSizeCheckBox_CheckedChanged);
            logXCheckBox.Text = "log x";
            logYCheckBox.Text = "log y";
            logXCheckBox.CheckedChanged += new EventHandler(LogCheckBox_CheckedChanged);
            logYCheckBox.CheckedChanged += new EventHandler(LogCheckBox_CheckedChanged);
            colorScaleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            colorScaleComboBox.Width = 160;
            colorScaleComboBox.Items.AddRange(ColorScale.ColorScaleTypeDisplay);
            // The index is set before the handler is attached, so no redraw happens during
            // construction. The same applies to planeComboBox below.
            colorScaleComboBox.SelectedIndex = (int)ColorScaleType.Viridis;
            colorScaleComboBox.SelectedIndexChanged += new EventHandler(colorScaleComboBox_SelectedIndexChanged);
            planeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            planeComboBox.Width = 80;
            planeComboBox.Items.AddRange(new object[] { "x-y plane", "x-z plane", "y-z plane" });
            planeComboBox.SelectedIndex = 0;
            planeComboBox.SelectedIndexChanged += new EventHandler(planeComboBox_SelectedIndexChanged);
            sliceNumeric.Width = 60;
            sliceNumeric.ValueChanged += new EventHandler(sliceNumeric_ValueChanged);
            sliceLabel.AutoSize = true;
            sliceLabel.Padding = new Padding(0, 5, 0, 0);
            foreach (CheckBox c in new CheckBox[] { FullSizeCheckBox, logXCheckBox, logYCheckBox })
                c.AutoSize = true;
            toolPanel.Controls.AddRange(new Control[] { FullSizeCheckBox, logXCheckBox, logYCheckBox, colorScaleComboBox, planeComboBox, sliceNumeric, sliceLabel });

            legendBox.Dock = DockStyle.Right;
            legendBox.Width = 80;
            legendBox.Paint += new PaintEventHandler(legendBox_Paint);

            overlayListView.Dock = DockStyle.Right;
            overlayListView.Width = 160;
            overlayListView.View = View.Details;
            overlayListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            overlayListView.Columns.Add("Overlay", 155);
            overlayListView.FullRowSelect = true;
            overlayListView.HideSelection = false;
            overlayListView.Visible = false;

            diagramMenu.Items.Add("Copy diagram to clipboard", null, (s, e) => { if (diagram.Image != null) Clipboard.SetImage(diagram.Image); });
            diagramMenu.Items.Add("Save diagram as image...", null, (s, e) => SaveImage());
            diagramMenu.Items.Add("Export diagram to PDF...", null, (s, e) => ExportPDF());
            diagramMenu.Items.Add(new ToolStripSeparator());
            // If Full size is already checked, no CheckedChanged fires, so the range is recomputed
            // by a direct redraw. Otherwise checking the box triggers the redraw.
            diagramMenu.Items.Add("Full size", null, (s, e) => { if (FullSizeCheckBox.Checked) SafeUpdateDiagr(); else FullSizeCheckBox.Checked = true; });

            // Docking is laid out from the control added last. The tool panel therefore takes the
            // top edge first, the overlay list and the legend then take the right side, and the
            // diagram fills the rest.
            Controls.Add(diagram);
            Controls.Add(legendBox);
            Controls.Add(overlayListView);
            Controls.Add(toolPanel);
            Name = "ViewGraphControl";
            ResumeLayout(false);
            // With no data this hides the colour map, legend, plane and slice controls.
            UpdateToolControls();
        }

        /// <summary>
        /// Makes sure both custom colour maps exist in the settings (a name and at least two
        /// colours) before ColorScale reads their names, and takes the current names over.
        /// </summary>
        public static void InitializeColorScaleProperties()
        {
            // At least three entries are needed: the name in entry 0 and two colours.
            if (Properties.Settings.Default.CustomColorScale1 == null || Properties.Settings.Default.CustomColorScale1.Count < 3)
            {
                Properties.Settings.Default.CustomColorScale1 = DefaultCustomColorScale("Custom map 1", "#000080", "#FFFFFF", "#800000");
            }
            if (Properties.Settings.Default.CustomColorScale2 == null || Properties.Settings.Default.CustomColorScale2.Count < 3)
            {
                Properties.Settings.Default.CustomColorScale2 = DefaultCustomColorScale("Custom map 2", "#000000", "#FF0000", "#FFFF00");
            }
            // Entry 0 of each custom map is its display name in the colour map list.
            ColorScale.ColorScaleTypeDisplay[(int)ColorScaleType.custom1] = Properties.Settings.Default.CustomColorScale1[0];
            ColorScale.ColorScaleTypeDisplay[(int)ColorScaleType.custom2] = Properties.Settings.Default.CustomColorScale2[0];
        }

        private static StringCollection DefaultCustomColorScale(params string[] entries)
        {
            StringCollection scale = new StringCollection();
            scale.AddRange(entries);
            return scale;
        }

        #region properties

        public Datasets Datas
        {
            get { return datas; }
        }

        /// <summary>
        /// The dataset shown. A new file shows full size and puts the marker in the middle; the
        /// same file read again (file watcher) keeps zoom and marker.
        /// </summary>
        public SciData Data
        {
            get { return datas.CurrentItem; }
            set
            {
                SciData old = datas.CurrentItem;
                // Same file name and same number of coordinate dimensions count as a reload. A
                // reload keeps zoom, plane, slice and marker.
                bool sameFile = (value != null && old != null && old.Filename == value.Filename && old.NofCoordDim == value.NofCoordDim);
                datas.CurrentItem = value;
                if (value == null)
                {
                    datas.Type = DisplayType.none;
                    diagram.Image = null;
                    UpdateToolControls();
                    return;
                }
                // The 3D type is set only for a new file, so the plane chosen in planeComboBox
                // survives a reload.
                if (value.NofCoordDim == 1)
                    datas.Type = DisplayType.xv1D;
                else if (value.NofCoordDim == 2)
                    datas.Type = DisplayType.xy2D;
                else if (!sameFile)
                    datas.Type = DisplayType.xy3D;
                // For a new file, the plane box and Full size are reset with updatingControls set,
                // so their handlers do not redraw before the new data is set up.
                if (!sameFile)
                {
                    datas.CurrentZIndex = 0;
                    markerX = double.NaN;
                    updatingControls = true;
                    planeComboBox.SelectedIndex = 0;
                    FullSizeCheckBox.Checked = true;
                    updatingControls = false;
                }
                // Clamps the slice index for a reloaded file with fewer z points. For example,
                // index 40 with 30 points on the z axis becomes 29. ZCoord may be negative for 1D
                // and 2D data, so axis 0 is used then.
                datas.CurrentZIndex = Math.Min(datas.CurrentZIndex, value.NoPoints[Math.Max(datas.ZCoord, 0)] - 1);

                // There are at least as many pens as colours (21), so any value index has a pen.
                // The colours repeat: value 21 gets the colour of value 0.
                GraphPen = new Pen[Math.Max(value.NofValueDim, curveColors.Length)];
                for (int i = 0; i < GraphPen.Length; i++)
                {
                    GraphPen[i] = new Pen(curveColors[i % curveColors.Length], (float)Properties.Settings.Default.PlotLineThickness);
                }
                outdatedCheckedList = true;
                outdatedSelectedList = true;
                UpdateToolControls();
                // Middle grid point as the default marker. For 101 x points this is index 50.
                if (double.IsNaN(markerX) && datas.Type != DisplayType.xv1D)
                {
                    markerX = value.Coord[datas.XCoord, value.NoPoints[datas.XCoord] / 2];
                    markerY = value.Coord[datas.YCoord, value.NoPoints[datas.YCoord] / 2];
                }
                // fills GraphControl.CurvesListView and dummyVGCListView with the curves of the new data
                if (OutputControlReference != null)
                    OutputControlReference.graphControl1.LoadCurvesListView();
                // This is not SafeUpdateDiagr, so an OverflowException leaves this setter.
                UpdateDiagr();
            }
        }

        /// <summary>
        /// True from loading a file until the user clicks the curve list: the overlay buttons then
        /// act on the checked curves, as nothing is selected yet.
        /// </summary>
        public bool FirstLoad
        {
            get { return firstLoad; }
            set { firstLoad = value; }
        }

        public bool OverlayPanelVisibility
        {
            get { return overlayListView.Visible; }
            set { overlayListView.Visible = value; }
        }

        /// <summary>
        /// If true, dragging with the left mouse button zooms into the dragged rectangle.
        /// </summary>
        public bool ZoomToolSelected
        {
            get { return zoomToolSelected; }
            set { zoomToolSelected = value; }
        }

        public MainForm MainFormReference { get; set; }

        public OutputControl OutputControlReference { get; set; }

        #endregion

        #region drawing

        /// <summary>
        /// Redraws the diagram. OverflowException (coordinates too large for the screen) reaches
        /// the caller, which resets the zoom; other errors are written into the diagram.
        /// </summary>
        public void UpdateDiagr()
        {
            if (Data == null || datas.Type == DisplayType.none)
            {
                diagram.Image = null;
                return;
            }
            // The lists must be current before SetFullSizeRange, because the 1D y range depends on
            // the checked curves.
            UpdateCurveLists();
            if (FullSizeCheckBox.Checked)
                SetFullSizeRange();
            try
            {
                DrawDiagram(diagram);
                diagram.Finish();
            }
            catch (OverflowException)
            {
                // Rethrown so that SafeUpdateDiagr can reset the zoom. Without this the general
                // catch below would write it into the diagram.
                throw;
            }
            catch (Exception ex)
            {
                // At least 1x1 px, because a Bitmap cannot be made with a zero width or height,
                // for example while the control is collapsed.
                Bitmap b = new Bitmap(Math.Max(diagram.Width, 1), Math.Max(diagram.Height, 1));
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(SystemColors.Control);
                    g.DrawString("Cannot draw diagram: " + ex.Message, Font, Brushes.DarkRed, new RectangleF(5, 5, b.Width - 10, b.Height - 10));
                }
                diagram.Image = b;
            }
            legendBox.Invalidate();
            // After each redraw of a map, subscribers get the marker again together with its
            // nearest grid indices.
            if (datas.Type != DisplayType.xv1D && !double.IsNaN(markerX))
                RaiseMarkerMoved();
        }

        private void SafeUpdateDiagr()
        {
            try
            {
                UpdateDiagr();
            }
            catch (OverflowException ex)
            {
                MessageBox.Show("Cannot draw diagram: " + ex.Message + Environment.NewLine + Environment.NewLine + "Reset zoom to full size.");
                FullSizeCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Draws the current state into d (the screen diagram or a DiagramControlPDF); the caller
        /// finishes d.
        /// </summary>
        private void DrawDiagram(DiagramControl d)
        {
            SciData data = Data;
            bool is1D = (datas.Type == DisplayType.xv1D);
            d.MinX = (float)datas.XCoordMinDisplay;
            d.MaxX = (float)datas.XCoordMaxDisplay;
            d.MinY = (float)datas.YCoordMinDisplay;
            d.MaxY = (float)datas.YCoordMaxDisplay;
            d.LogX = logXCheckBox.Checked;
            d.LogY = logYCheckBox.Checked;
            // The settings are read at every draw, so a change takes effect on the next redraw.
            d.DiagramColor = Properties.Settings.Default.PlotCanvasStyle ? Color.FromArgb(234, 234, 242) : Color.White;
            d.AxisPen = new Pen(Color.Black, Properties.Settings.Default.ShowBoldAxes ? 2 : 1);
            d.DiagramFont = new Font(d.DiagramFont, Properties.Settings.Default.ShowBoldAxes ? FontStyle.Bold : FontStyle.Regular);
            d.AxisLabelX = data.CoordName[datas.XCoord];
            if (is1D)
                d.AxisLabelY = (checkedCurvesList.Count == 1) ? data.ValueName[checkedCurvesList[0]] : "";
            else
                d.AxisLabelY = data.CoordName[datas.YCoord];
            // Order matters: ticks after Start, then the colour map, then grid and curves on top
            // of it, and the axes last.
            d.Start();
            d.SetAxisTicks();
            if (!is1D && checkedCurvesList.Count > 0)
                d.DrawColorMap(GetColorMapFunction(data, checkedCurvesList[0]));
            if (Properties.Settings.Default.ShowDiagramGrid)
                d.DrawGrid();
            if (is1D)
            {
                // overlay curves first (dashed), then the checked curves; selected curves are drawn wider
                for (int i = 0; i < datas.OverlayItems.Count; i++)
                {
                    SciData o = datas.OverlayItems[i];
                    if (o.NofCoordDim == 1)
                        DrawCurve(d, OverlayPen(i), o, datas.OverlayIndexes[i]);
                }
                foreach (int k in checkedCurvesList)
                {
                    Pen pen = GraphPen[k];
                    if (selectedCurvesList.Contains(k))
                        pen = new Pen(pen.Color, pen.Width + 2);
                    DrawCurve(d, pen, data, k);
                }
            }
            else if (!double.IsNaN(markerX))
            {
                d.DrawVerticalLine(markerX, Pens.Black);
                d.DrawHorizontalLine(markerY, Pens.Black);
            }
            d.DrawAxes();
        }

        private void DrawCurve(DiagramControl d, Pen pen, SciData data, int k)
        {
            // Uses coordinate axis 0 and the first value index, as for 1D data. A single point is
            // drawn as a point, because a line needs two.
            int n = data.NoPoints[0];
            double[] x = new double[n];
            double[] y = new double[n];
            for (int i = 0; i < n; i++)
            {
                x[i] = data.Coord[0, i];
                y[i] = data.Value[k, i, 0, 0];
            }
            d.DrawLinesFromArray(pen, x, y, 0, n, (n == 1) ? CurveStyle.Points : CurveStyle.Lines, false);
        }

        private Pen OverlayPen(int i)
        {
            return new Pen(curveColors[i % curveColors.Length], (float)Properties.Settings.Default.PlotLineThickness) { DashStyle = DashStyle.Dash };
        }

        /// <summary>
        /// Colours the cells of value k of the shown plane once and returns the lookup from diagram
        /// coordinates to the colour of the nearest cell (transparent outside the data). A 2D
        /// overlay on the same grid lightens the colours by its values.
        /// </summary>
        private Func<double, double, int> GetColorMapFunction(SciData data, int k)
        {
            // The cell colours are computed once here, so each pixel lookup in the returned
            // function costs only two binary searches.
            int nx = data.NoPoints[datas.XCoord];
            int ny = data.NoPoints[datas.YCoord];
            // The limits must be set before any colour is taken.
            ApplyColorScaleLimits(k);
            int o = datas.Gethighestnot1dindex();
            // An overlay is used only if it is a different data object with the same number of
            // dimensions and the same point counts on the shown x and y axes. Otherwise the cells
            // would not line up.
            SciData overlay = (o >= 0 && datas.OverlayItems[o] != data && datas.OverlayItems[o].NofCoordDim == data.NofCoordDim
                && datas.OverlayItems[o].NoPoints[datas.XCoord] == nx && datas.OverlayItems[o].NoPoints[datas.YCoord] == ny) ? datas.OverlayItems[o] : null;
            if (overlay != null)
            {
                colorScale.MinimumOverlay = datas.MinValueOverlay23D();
                colorScale.MaximumOverlay = datas.MaxValueOverlay23D();
            }
            int[,] cells = new int[nx, ny];
            for (int ix = 0; ix < nx; ix++)
            {
                for (int iy = 0; iy < ny; iy++)
                {
                    int rgb = colorScale.GetColorAsInt(ValueAt(datas, data, k, ix, iy));
                    if (overlay != null)
                        rgb = colorScale.GetColorAsIntOverlay(ValueAt(datas, overlay, datas.OverlayIndexes[o], ix, iy));
                    // Sets the alpha byte to opaque, which keeps 0 (fully transparent) free for
                    // points outside the data. unchecked is needed because 0xFF000000 is above
                    // int.MaxValue.
                    cells[ix, iy] = unchecked((int)0xFF000000) | rgb;
                }
            }
            // The axes are copied into locals, so the lookup keeps the axes it was built for.
            int xc = datas.XCoord, yc = datas.YCoord;
            return (xd, yd) =>
            {
                // onlyInside gives -1 outside the coordinate range, and that pixel then gets 0.
                int ix = NearestIndex(data, xc, xd, true);
                int iy = NearestIndex(data, yc, yd, true);
                return (ix < 0 || iy < 0) ? 0 : cells[ix, iy];
            };
        }

        private void ApplyColorScaleLimits(int k)
        {
            // Math.Max guards against SelectedIndex -1 (no entry selected).
            colorScale.Type = (ColorScaleType)Math.Max(colorScaleComboBox.SelectedIndex, 0);
            colorScale.Maximum = datas.MaxValueSpecific[k];
            colorScale.Minimum = datas.MinValueSpecific[k];
            // With ColorFixMiddle set, ColorScale recalculates the scale around 0.0 after the
            // limits are set.
            if (Properties.Settings.Default.ColorFixMiddle)
                colorScale.CalculateScaleFixMiddle(0.0);
        }

        /// <summary>
        /// Value k of data at the indices ix, iy of the displayed x and y coordinates, in the
        /// plane of the current slice index.
        /// </summary>
        internal static double ValueAt(Datasets ds, SciData data, int k, int ix, int iy)
        {
            // Axes that are not used stay at index 0. For example, with XCoord 0, YCoord 2 and
            // ZCoord 1 of 3D data, the value read is Value[k, ix, CurrentZIndex, iy], and 1D data
            // reads Value[k, ix, 0, 0] when YCoord is negative.
            int[] idx = new int[3];
            // ZCoord is checked against the data's dimensionality, so for 2D data the slice index
            // is never written into an axis it lacks.
            if (ds.ZCoord >= 0 && ds.ZCoord < data.NofCoordDim)
                idx[ds.ZCoord] = ds.CurrentZIndex;
            idx[ds.XCoord] = ix;
            if (ds.YCoord >= 0)
                idx[ds.YCoord] = iy;
            return data.Value[k, idx[0], idx[1], idx[2]];
        }

        /// <summary>
        /// Index of the coordinate of axis closest to v (coordinates ascending or descending);
        /// with onlyInside, -1 for v outside the coordinate range.
        /// </summary>
        internal static int NearestIndex(SciData data, int axis, double v, bool onlyInside)
        {
            int n = data.NoPoints[axis];
            // A single point is always index 0, even with onlyInside set.
            if (n <= 1) return 0;
            double first = data.Coord[axis, 0], last = data.Coord[axis, n - 1];
            if (onlyInside && (v < Math.Min(first, last) || v > Math.Max(first, last))) return -1;
            bool ascending = last >= first;
            int lo = 0, hi = n - 1;
            // Keeps v between the coordinates at lo and hi; the comparison is reversed for
            // descending axes. For coordinates 0,1,2,3 and v = 2.4: mid 1 gives lo=1, mid 2 gives
            // lo=2, and the loop stops with lo=2, hi=3.
            while (hi - lo > 1)
            {
                int mid = (lo + hi) / 2;
                if ((data.Coord[axis, mid] <= v) == ascending) lo = mid; else hi = mid;
            }
            // The closer of the two wins and a tie goes to lo. In the example, 0.4 < 0.6 gives
            // index 2. Without onlyInside, a v beyond an end returns that end.
            return (Math.Abs(data.Coord[axis, lo] - v) <= Math.Abs(data.Coord[axis, hi] - v)) ? lo : hi;
        }

        /// <summary>
        /// Full range of the coordinates and, for 1D, of the checked and the 1D overlay curves,
        /// with 2% room above and below the curves.
        /// </summary>
        private void SetFullSizeRange()
        {
            SciData data = Data;
            if (data == null) return;
            double xmin = datas.MinCoord(datas.XCoord), xmax = datas.MaxCoord(datas.XCoord);
            // On a log axis a non-positive minimum is replaced by the smallest positive
            // coordinate.
            if (logXCheckBox.Checked && xmin <= 0) xmin = datas.MinCoordPositive[datas.XCoord];
            double ymin, ymax;
            if (datas.Type == DisplayType.xv1D)
            {
                // Starting from the extremes lets the first curve set both limits.
                ymin = double.MaxValue;
                ymax = double.MinValue;
                foreach (int k in checkedCurvesList)
                {
                    ymin = Math.Min(ymin, logYCheckBox.Checked ? datas.MinValueSpecificPositive[k] : datas.MinValueSpecific[k]);
                    ymax = Math.Max(ymax, datas.MaxValueSpecific[k]);
                }
                for (int i = 0; i < datas.OverlayItems.Count; i++)
                {
                    SciData o = datas.OverlayItems[i];
                    if (o.NofCoordDim != 1) continue;
                    ymin = Math.Min(ymin, logYCheckBox.Checked ? o.ValueMinPositive[datas.OverlayIndexes[i]] : o.ValueMin[datas.OverlayIndexes[i]]);
                    ymax = Math.Max(ymax, o.ValueMax[datas.OverlayIndexes[i]]);
                }
                // No checked curve and no 1D overlay gave a limit, so the range of all values is
                // used.
                if (ymin > ymax)
                {
                    ymin = logYCheckBox.Checked ? datas.MinValuePositive : datas.MinValue();
                    ymax = datas.MaxValue();
                }
                SetYRangeWithRoom(ymin, ymax);
            }
            else
            {
                ymin = datas.MinCoord(datas.YCoord);
                ymax = datas.MaxCoord(datas.YCoord);
                if (logYCheckBox.Checked && ymin <= 0) ymin = datas.MinCoordPositive[datas.YCoord];
                // Maps get no extra room, so the colour map fills the axes.
                datas.YCoordMinDisplay = ymin;
                datas.YCoordMaxDisplay = ymax;
            }
            datas.XCoordMinDisplay = xmin;
            datas.XCoordMaxDisplay = xmax;
        }

        private void SetYRangeWithRoom(double ymin, double ymax)
        {
            if (logYCheckBox.Checked)
            {
                // Log room is 2% of the range in decades. For 1..100 the factor is 100^0.02 ≈
                // 1.096, which gives about 0.912..109.6.
                datas.YCoordMinDisplay = ymin / Math.Pow(ymax / ymin, 0.02);
                datas.YCoordMaxDisplay = ymax * Math.Pow(ymax / ymin, 0.02);
            }
            else
            {
                // Linear room is 2% of the height. For 0..10 this gives -0.2..10.2. Equal limits
                // give a range of zero width.
                datas.YCoordMinDisplay = ymin - (ymax - ymin) * 0.02;
                datas.YCoordMaxDisplay = ymax + (ymax - ymin) * 0.02;
            }
        }

        /// <summary>
        /// Full x range with the y range fitted to the rescale curve only (1D); the rescale curve
        /// becomes the selected curve.
        /// </summary>
        public void rescaleGraph()
        {
            SciData data = Data;
            if (data == null) return;
            // Clamps to a valid value index. For example, 7 with 5 values becomes 4.
            int k = Math.Max(0, Math.Min(currentRescaleCurve, data.NofValueDim - 1));
            UpdateCurveLists();
            // Gives the full x range. For 1D the y part is then overwritten by the fit to curve k
            // alone.
            SetFullSizeRange();
            if (datas.Type == DisplayType.xv1D)
                SetYRangeWithRoom(logYCheckBox.Checked ? datas.MinValueSpecificPositive[k] : datas.MinValueSpecific[k], datas.MaxValueSpecific[k]);
            updatingControls = true;
            // Unchecked with updatingControls set, so the handler does not redraw and UpdateDiagr
            // does not replace the fitted range with the full one.
            FullSizeCheckBox.Checked = false;
            updatingControls = false;
            currentRescaleCurve = k;
            SafeUpdateDiagr();
            // Takes effect from the next redraw, unless UpdateCurveLists first rebuilds the list
            // from dummyVGCListView.
            selectedCurvesList = new List<int> { k };
        }

        /// <summary>
        /// Rebuilds the checked and selected curve lists from dummyVGCListView when they are
        /// outdated. Without a filled list all 1D curves (first value for 2D and 3D) count as checked.
        /// </summary>
        private void UpdateCurveLists()
        {
            SciData data = Data;
            if (data == null) return;
            // The list view counts only when it has exactly one item per value. Until it is filled
            // for new data, the defaults are used and the flags stay set, so the next call tries
            // the list again.
            bool fromList = (dummyVGCListView.Items.Count == data.NofValueDim);
            if (outdatedCheckedList || !fromList)
            {
                checkedCurvesList = new List<int>();
                for (int i = 0; i < data.NofValueDim; i++)
                {
                    if (fromList ? dummyVGCListView.Items[i].Checked : (datas.Type == DisplayType.xv1D || i == 0))
                        checkedCurvesList.Add(i);
                }
                // 2D and 3D show one value only: the lowest checked index. Checked 1 and 3 leaves
                // [1].
                if (datas.Type != DisplayType.xv1D && checkedCurvesList.Count > 1)
                    checkedCurvesList.RemoveRange(1, checkedCurvesList.Count - 1);
                outdatedCheckedList = !fromList;
            }
            if (outdatedSelectedList || !fromList)
            {
                selectedCurvesList = new List<int>();
                // Without the list, nothing counts as selected.
                for (int i = 0; fromList && i < data.NofValueDim; i++)
                {
                    if (dummyVGCListView.Items[i].Selected)
                        selectedCurvesList.Add(i);
                }
                outdatedSelectedList = !fromList;
            }
            if (datas.Type != DisplayType.xv1D)
                datas.CheckedCurve2D3D = (checkedCurvesList.Count > 0) ? checkedCurvesList[0] : -1;
        }

        private void UpdateToolControls()
        {
            SciData data = Data;
            bool map = (data != null && data.NofCoordDim > 1);
            bool is3D = (data != null && data.NofCoordDim == 3);
            colorScaleComboBox.Visible = map;
            legendBox.Visible = map;
            planeComboBox.Visible = is3D;
            sliceNumeric.Visible = is3D;
            sliceLabel.Visible = is3D;
            if (is3D)
            {
                updatingControls = true;
                // Minimum and Maximum are set before Value, so Value is always within range.
                // Setting Value would raise ValueChanged, which updatingControls suppresses.
                sliceNumeric.Minimum = 0;
                sliceNumeric.Maximum = data.NoPoints[datas.ZCoord] - 1;
                sliceNumeric.Value = datas.CurrentZIndex;
                // The coordinate at the slice index, shown with five significant digits.
                datas.CurrentZValue = data.Coord[datas.ZCoord, datas.CurrentZIndex];
                sliceLabel.Text = datas.CoordZChar + " = " + datas.CurrentZValue.ToString("G5");
                updatingControls = false;
            }
        }

        /// <summary>
        /// Re-reads the colour map settings (custom maps, inverted map, fixed middle) and redraws.
        /// </summary>
        public void UpdateColorScale()
        {
            InitializeColorScaleProperties();
            // The entries are renamed with updatingControls set, so a change event during the
            // rename does not redraw.
            updatingControls = true;
            colorScaleComboBox.Items[(int)ColorScaleType.custom1] = ColorScale.ColorScaleTypeDisplay[(int)ColorScaleType.custom1];
            colorScaleComboBox.Items[(int)ColorScaleType.custom2] = ColorScale.ColorScaleTypeDisplay[(int)ColorScaleType.custom2];
            updatingControls = false;
            // The same reset as on a map change in colorScaleComboBox_SelectedIndexChanged.
            ColorScale.DynamicScale = new Color[1];
            // Existing pens take the new line width. Pens made later read the setting themselves.
            foreach (Pen pen in GraphPen)
                pen.Width = (float)Properties.Settings.Default.PlotLineThickness;
            UpdateDiagr();
        }

        private void legendBox_Paint(object sender, PaintEventArgs e)
        {
            int k = (checkedCurvesList.Count > 0) ? checkedCurvesList[0] : -1;
            // The index is checked against MaxValueSpecific, because the curve list can still
            // belong to the previous data.
            if (Data == null || datas.Type == DisplayType.xv1D || k < 0 || k >= datas.MaxValueSpecific.Length) return;
            ApplyColorScaleLimits(k);
            // The stripe is aligned with the diagram borders, with 18 px left for the limit
            // labels.
            int top = diagram.BorderTop + 18, bottom = legendBox.Height - diagram.BorderBottom - 18;
            for (int y = top; y <= bottom; y++)
            {
                // Runs linearly from Maximum at the top to Minimum at the bottom. With top 30,
                // bottom 230 and limits 0..10, y = 130 gives 5. Math.Max avoids a division by zero
                // in a very short legend.
                double v = colorScale.Maximum - (colorScale.Maximum - colorScale.Minimum) * (y - top) / Math.Max(bottom - top, 1);
                using (Pen pen = new Pen(colorScale.GetColor(v)))
                    e.Graphics.DrawLine(pen, 8, y, 28, y);
            }
            // The labels show the value limits of k, while the stripe follows colorScale.Minimum
            // and Maximum.
            e.Graphics.DrawString(datas.MaxValueSpecific[k].ToString("G4"), Font, Brushes.Black, 2, top - 16);
            e.Graphics.DrawString(datas.MinValueSpecific[k].ToString("G4"), Font, Brushes.Black, 2, bottom + 3);
            e.Graphics.DrawString(Data.ValueName[k], Font, Brushes.Black, new RectangleF(30, top, legendBox.Width - 30, bottom - top));
        }

        #endregion

        #region mouse: pointer, zoom, marker

        private void diagram_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag or a click.
            if (e.Button != MouseButtons.Left || Data == null) return;
            mouseDown = true;
            dragStart = e.Location;
            dragRect = Rectangle.Empty;
        }

        private void diagram_MouseMove(object sender, MouseEventArgs e)
        {
            SciData data = Data;
            if (data == null || diagram.Image == null) return;
            if (mouseDown && zoomToolSelected)
            {
                // Normalised, so dragging in any direction gives a positive width and height.
                dragRect = Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
                diagram.Invalidate();
            }
            if (OutputControlReference == null) return;
            double x = diagram.ScreenToCoordX(e.X);
            double y = diagram.ScreenToCoordY(e.Y);
            // Not limited to the inside, so near the data edge the readout shows the edge point.
            int ix = NearestIndex(data, datas.XCoord, x, false);
            string value = "";
            if (datas.Type == DisplayType.xv1D)
            {
                int k = currentRescaleCurve;
                // In 1D only the rescale curve is read out, and only while it is checked.
                if (k >= 0 && k < data.NofValueDim && checkedCurvesList.Contains(k))
                {
                    value = data.ValueName[k] + " = " + data.Value[k, ix, 0, 0].ToString("G6");
                    // With snapping, the pointer position shows the nearest data point instead of
                    // the raw mouse coordinate.
                    if (OutputControlReference.snapToGridSelected) y = data.Value[k, ix, 0, 0];
                }
                if (OutputControlReference.snapToGridSelected) x = data.Coord[0, ix];
            }
            else
            {
                int iy = NearestIndex(data, datas.YCoord, y, false);
                if (checkedCurvesList.Count > 0)
                    value = data.ValueName[checkedCurvesList[0]] + " = " + ValueAt(datas, data, checkedCurvesList[0], ix, iy).ToString("G6");
                if (OutputControlReference.snapToGridSelected)
                {
                    x = data.Coord[datas.XCoord, ix];
                    y = data.Coord[datas.YCoord, iy];
                }
            }
            OutputControlReference.PointerXLabelText = datas.CoordXChar + " = " + x.ToString("G6");
            OutputControlReference.PointerYLabelText = datas.CoordYChar + " = " + y.ToString("G6");
            OutputControlReference.PointerValueLabelText = value;
        }

        private void diagram_MouseUp(object sender, MouseEventArgs e)
        {
            // Ignores releases that did not start with a press on the diagram.
            if (e.Button != MouseButtons.Left || !mouseDown) return;
            mouseDown = false;
            SciData data = Data;
            if (data == null || diagram.Image == null) return;
            // More than 4 px in both directions counts as a drag, anything smaller as a click.
            // Bottom maps to the minimum y because screen y grows downward.
            if (zoomToolSelected && dragRect.Width > 4 && dragRect.Height > 4)
            {
                datas.XCoordMinDisplay = diagram.ScreenToCoordX(dragRect.Left);
                datas.XCoordMaxDisplay = diagram.ScreenToCoordX(dragRect.Right);
                datas.YCoordMinDisplay = diagram.ScreenToCoordY(dragRect.Bottom);
                datas.YCoordMaxDisplay = diagram.ScreenToCoordY(dragRect.Top);
                dragRect = Rectangle.Empty;
                updatingControls = true;
                // Full size is unchecked quietly, so the handler does not replace the dragged
                // range.
                FullSizeCheckBox.Checked = false;
                updatingControls = false;
                SafeUpdateDiagr();
                return;
            }
            dragRect = Rectangle.Empty;
            diagram.Invalidate();
            if (zoomToolSelected && (ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                ZoomOut(e.X, e.Y);
                return;
            }
            // In 2D and 3D a click moves the marker to the nearest grid point, even outside the
            // data range.
            if (datas.Type != DisplayType.xv1D)
            {
                // a click sets the marker on the nearest grid point
                markerX = data.Coord[datas.XCoord, NearestIndex(data, datas.XCoord, diagram.ScreenToCoordX(e.X), false)];
                markerY = data.Coord[datas.YCoord, NearestIndex(data, datas.YCoord, diagram.ScreenToCoordY(e.Y), false)];
                SafeUpdateDiagr();
            }
        }

        /// <summary>
        /// Shift-click: shows twice the range (per decade on log axes) around the clicked point.
        /// </summary>
        private void ZoomOut(int xs, int ys)
        {
            double x = diagram.ScreenToCoordX(xs), y = diagram.ScreenToCoordY(ys);
            // Linear: the width is kept on each side of the click, so 0..10 clicked at 4 gives
            // -6..14. Log: the ratio is used instead, so 1..100 clicked at 10 gives 0.1..1000.
            double wx = datas.XCoordMaxDisplay - datas.XCoordMinDisplay, wy = datas.YCoordMaxDisplay - datas.YCoordMinDisplay;
            double fx = datas.XCoordMaxDisplay / datas.XCoordMinDisplay, fy = datas.YCoordMaxDisplay / datas.YCoordMinDisplay;
            datas.XCoordMinDisplay = logXCheckBox.Checked ? x / fx : x - wx;
            datas.XCoordMaxDisplay = logXCheckBox.Checked ? x * fx : x + wx;
            datas.YCoordMinDisplay = logYCheckBox.Checked ? y / fy : y - wy;
            datas.YCoordMaxDisplay = logYCheckBox.Checked ? y * fy : y + wy;
            updatingControls = true;
            FullSizeCheckBox.Checked = false;
            updatingControls = false;
            SafeUpdateDiagr();
        }

        private void diagram_Paint(object sender, PaintEventArgs e)
        {
            // Paints the drag rectangle over the diagram image. The Invalidate in
            // diagram_MouseMove makes it follow the mouse.
            if (mouseDown && dragRect.Width > 0)
            {
                using (Pen pen = new Pen(Color.DimGray) { DashStyle = DashStyle.Dash })
                    e.Graphics.DrawRectangle(pen, dragRect);
            }
        }

        private void RaiseMarkerMoved()
        {
            SciData data = Data;
            // Not limited to the inside, so the indices are always valid grid points.
            int ix = NearestIndex(data, datas.XCoord, markerX, false);
            int iy = NearestIndex(data, datas.YCoord, markerY, false);
            MarkerMoved?.Invoke(this, new MarkerMovedEventArgs(markerX, markerY, ix, iy));
        }

        #endregion

        #region tool controls

        private void FullSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking never redraws, so the current zoom stays until something else redraws.
            if (!updatingControls && FullSizeCheckBox.Checked)
                SafeUpdateDiagr();
        }

        private void LogCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A log change always ends in a full-size redraw, where SetFullSizeRange swaps
            // non-positive minima for positive ones.
            if (FullSizeCheckBox.Checked)
                SafeUpdateDiagr();
            else
                FullSizeCheckBox.Checked = true;
        }

        private void colorScaleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updatingControls) return;
            // the "____ ... maps ____" entries are headings: the map below is taken
            string entry = colorScaleComboBox.SelectedItem.ToString();
            // Moving to the next entry raises this handler again with that entry. A heading that
            // is the last entry stays selected and is drawn with.
            if (entry.StartsWith("____") && colorScaleComboBox.SelectedIndex + 1 < colorScaleComboBox.Items.Count)
            {
                colorScaleComboBox.SelectedIndex++;
                return;
            }
            ColorScale.DynamicScale = new Color[1];
            SafeUpdateDiagr();
        }

        private void planeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updatingControls || Data == null || Data.NofCoordDim != 3) return;
            // The plane index 0, 1 or 2 selects xy3D, xz3D or yz3D. The slice index is then
            // clamped to the new z axis, and the marker returns to the middle of the new plane.
            datas.Type = new DisplayType[] { DisplayType.xy3D, DisplayType.xz3D, DisplayType.yz3D }[planeComboBox.SelectedIndex];
            datas.CurrentZIndex = Math.Min(datas.CurrentZIndex, Data.NoPoints[datas.ZCoord] - 1);
            markerX = Data.Coord[datas.XCoord, Data.NoPoints[datas.XCoord] / 2];
            markerY = Data.Coord[datas.YCoord, Data.NoPoints[datas.YCoord] / 2];
            UpdateToolControls();
            if (FullSizeCheckBox.Checked)
                SafeUpdateDiagr();
            else
                FullSizeCheckBox.Checked = true;
        }

        private void sliceNumeric_ValueChanged(object sender, EventArgs e)
        {
            if (updatingControls || Data == null || Data.NofCoordDim != 3) return;
            // The new index also updates the z value label through UpdateToolControls before the
            // redraw.
            datas.CurrentZIndex = (int)sliceNumeric.Value;
            UpdateToolControls();
            SafeUpdateDiagr();
        }

        #endregion

        #region overlay

        /// <summary>
        /// Curves the overlay buttons act on: the selected curves, or on first load the checked ones.
        /// </summary>
        private List<int> OverlayCandidates()
        {
            UpdateCurveLists();
            // Returns selectedCurvesList itself, not a copy.
            if (selectedCurvesList.Count > 0) return selectedCurvesList;
            return firstLoad ? checkedCurvesList : new List<int>();
        }

        public void addtooverlay()
        {
            if (Data == null) return;
            foreach (int k in OverlayCandidates())
            {
                // Duplicates are skipped, so pressing add twice keeps one entry per file and
                // value.
                if (!datas.Isinoverlaylist(Data, k))
                    datas.Addoverlayitem(Data, k);
            }
        }

        /// <summary>
        /// Removes the entries selected in the overlay panel, or else the overlay entries of the
        /// selected curves of the shown file.
        /// </summary>
        public void removefromoverlay()
        {
            if (overlayListView.Visible && overlayListView.SelectedIndices.Count > 0)
            {
                // Removal goes from the highest index down, so each removal leaves the remaining
                // indices valid. Selected 1 and 3 removes 3 first, then 1.
                List<int> remove = overlayListView.SelectedIndices.Cast<int>().OrderByDescending(i => i).ToList();
                foreach (int i in remove)
                    datas.Removeoverlayitem(i);
                return;
            }
            if (Data == null) return;
            List<int> curves = OverlayCandidates();
            // Runs backwards for the same reason. Entries match the shown data by file name, not
            // by object.
            for (int i = datas.OverlayItems.Count - 1; i >= 0; i--)
            {
                if (datas.OverlayItems[i].Filename == Data.Filename && curves.Contains(datas.OverlayIndexes[i]))
                    datas.Removeoverlayitem(i);
            }
        }

        public void clearoverlay()
        {
            while (datas.OverlayItems.Count > 0)
                datas.Removeoverlayitem(0);
        }

        /// <summary>
        /// All selected curves are in the overlay (also true if none is selected).
        /// </summary>
        public bool isinoverlay()
        {
            if (Data == null) return true;
            UpdateCurveLists();
            // All() on an empty list is true, so with no selection nothing is offered for adding.
            return selectedCurvesList.All(k => datas.Isinoverlaylist(Data, k));
        }

        /// <summary>
        /// False only on first load while a checked curve is not in the overlay yet.
        /// </summary>
        public bool isinoverlayfirstload()
        {
            if (Data == null || !firstLoad) return true;
            UpdateCurveLists();
            return checkedCurvesList.All(k => datas.Isinoverlaylist(Data, k));
        }

        /// <summary>
        /// Refills the overlay panel and updates all overlay buttons.
        /// </summary>
        public void updateoverlayselectall()
        {
            overlayListView.Items.Clear();
            for (int i = 0; i < datas.OverlayItems.Count; i++)
            {
                SciData o = datas.OverlayItems[i];
                // Shows the value name with the parent folder and file name. The colour by
                // position matches the dashed overlay pen.
                ListViewItem item = new ListViewItem(o.ValueName[datas.OverlayIndexes[i]] + " (" + Path.GetFileName(Path.GetDirectoryName(o.Filename)) + "/" + Path.GetFileName(o.Filename) + ")");
                item.ForeColor = curveColors[i % curveColors.Length];
                overlayListView.Items.Add(item);
            }
            if (MainFormReference == null) return;
            bool any = datas.OverlayItems.Count > 0;
            MainFormReference.setRemoveOverlayEnabled(any);
            MainFormReference.setClearallOverlayEnabled(any);
            MainFormReference.setcreategnuplotenabled(any);
            // Add is enabled when a selected curve, or on first load a checked curve, is not in
            // the overlay.
            MainFormReference.setAddOverlayEnabled(!isinoverlay() || !isinoverlayfirstload());
        }

        #endregion

        #region export

        private string AskExportFile(string filter, string suffix)
        {
            // Starts in the data file's folder with a suggested name. Returns null on cancel.
            // Callers must check that Data is not null first.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = filter;
            dialog.InitialDirectory = Path.GetDirectoryName(Data.Filename);
            dialog.FileName = Path.GetFileNameWithoutExtension(Data.Filename) + suffix;
            return (dialog.ShowDialog() == DialogResult.OK) ? dialog.FileName : null;
        }

        private void SaveImage()
        {
            if (diagram.Image == null || Data == null) return;
            string file = AskExportFile("PNG image (*.png)|*.png|Bitmap (*.bmp)|*.bmp|JPEG image (*.jpg)|*.jpg", ".png");
            if (file == null) return;
            string ext = Path.GetExtension(file).ToLower();
            // The format follows the extension. Any other extension is written as PNG.
            diagram.Image.Save(file, ext == ".bmp" ? ImageFormat.Bmp : (ext == ".jpg" || ext == ".jpeg") ? ImageFormat.Jpeg : ImageFormat.Png);
        }

        private void ExportPDF()
        {
            if (diagram.Image == null || Data == null) return;
            string file = AskExportFile("PDF document (*.pdf)|*.pdf", ".pdf");
            if (file == null) return;
            // The same DrawDiagram as on screen, so the PDF has the same range, curves and map.
            // All errors, including overflow, end in a message.
            using (DiagramControlPDF pdf = new DiagramControlPDF())
            {
                try
                {
                    DrawDiagram(pdf);
                    pdf.FinishPDF(file);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Cannot export diagram to PDF: " + ex.Message, "Export to PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 1D overlay entries as parallel lists (value index, overlay index) for Gnuplotexport.
        /// </summary>
        private void Overlay1D(out List<int> itemsselected, out List<int> itemnumber)
        {
            // Parallel lists: itemsselected[j] is the value index of overlay entry itemnumber[j].
            // For example, an overlay of [2D, 1D value 3, 1D value 0] gives [3, 0] and [1, 2].
            itemsselected = new List<int>();
            itemnumber = new List<int>();
            for (int i = 0; i < datas.OverlayItems.Count; i++)
            {
                if (datas.OverlayItems[i].NofCoordDim != 1) continue;
                itemsselected.Add(datas.OverlayIndexes[i]);
                itemnumber.Add(i);
            }
        }

        /// <summary>
        /// Writes a gnuplot script of the overlay: the 2D overlay when the shown data is not 1D
        /// (or there are only 2D entries), else the 1D overlay curves.
        /// </summary>
        public void CreateGnuplot_overlay()
        {
            if (Data == null || datas.OverlayItems.Count == 0) return;
            string file = AskExportFile("Gnuplot File (*.plt)|*.plt|All files (*.*)|*.*", "_overlay.plt");
            if (file == null) return;
            // The exporter is made on first use and reused for later exports.
            gnuplot = gnuplot ?? new Gnuplotexport();
            Overlay1D(out List<int> itemsselected, out List<int> itemnumber);
            int o = datas.Gethighestnot1dindex();
            // A 2D entry is exported when the shown data is not 1D or when there is no 1D entry.
            // Otherwise the 1D curves are exported with the current display range.
            if (o >= 0 && (datas.Type != DisplayType.xv1D || itemnumber.Count == 0))
                gnuplot.Exporter_2D_overlay(datas, file, new List<int> { datas.OverlayIndexes[o] }, new List<int> { o }, CurveStyle.Lines, FullSizeCheckBox.Checked);
            else
                gnuplot.Exporter_1D_overlay(datas, file, itemsselected, itemnumber, CurveStyle.Lines, (float)datas.XCoordMinDisplay, (float)datas.XCoordMaxDisplay, (float)datas.YCoordMinDisplay, (float)datas.YCoordMaxDisplay, FullSizeCheckBox.Checked);
            OpenGnuplot(file);
        }

        /// <summary>
        /// Writes a gnuplot script of what is shown: the checked curves (and 1D overlay curves), or
        /// the colour map of the shown plane.
        /// </summary>
        public void CreateGnuplot_visible()
        {
            if (Data == null) return;
            UpdateCurveLists();
            if (checkedCurvesList.Count == 0) return;
            // not <data>.plt: SciData reads that file as the legend of the data file
            string file = AskExportFile("Gnuplot File (*.plt)|*.plt|All files (*.*)|*.*", "_visible.plt");
            if (file == null) return;
            gnuplot = gnuplot ?? new Gnuplotexport();
            if (datas.Type == DisplayType.xv1D)
            {
                Overlay1D(out List<int> itemsselected, out List<int> itemnumber);
                // A copy of the checked list is passed, so the exporter never shares the live
                // list.
                if (itemnumber.Count > 0)
                    gnuplot.Exporter_1D_visible(datas, file, new List<int>(checkedCurvesList), itemsselected, itemnumber, CurveStyle.Lines, (float)datas.XCoordMinDisplay, (float)datas.XCoordMaxDisplay, (float)datas.YCoordMinDisplay, (float)datas.YCoordMaxDisplay, FullSizeCheckBox.Checked);
                else
                    gnuplot.Exporter_1D_current(datas, file, new List<int>(checkedCurvesList), CurveStyle.Lines, (float)datas.XCoordMinDisplay, (float)datas.XCoordMaxDisplay, (float)datas.YCoordMinDisplay, (float)datas.YCoordMaxDisplay, FullSizeCheckBox.Checked);
            }
            else
            {
                gnuplot.Exporter_2D_current(datas, file, new List<int>(checkedCurvesList), CurveStyle.Lines, datas.XCoordMinDisplay, datas.XCoordMaxDisplay, datas.YCoordMinDisplay, datas.YCoordMaxDisplay, FullSizeCheckBox.Checked, false);
            }
            OpenGnuplot(file);
        }

        /// <summary>
        /// "Create and Open": shows the written script in gnuplot (on Windows in the program .plt
        /// files are associated with).
        /// </summary>
        private static void OpenGnuplot(string file)
        {
            try
            {
                // On Unix, gnuplot is started directly with -persist so that its window stays
                // open. The file name is quoted for paths with spaces. Elsewhere the call relies
                // on the shell opening the file with its associated program.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("gnuplot", "-persist \"" + file + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(file) });
                else
                    System.Diagnostics.Process.Start(file);
            }
            catch (Exception ex)
            {
                // A failed start only shows a message; the script file has already been written.
                MessageBox.Show("Cannot open " + file + " with gnuplot: " + ex.Message, "Gnuplot", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
