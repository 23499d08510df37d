/*
 * Builds one shared output folder at class load: a run of the simulator script under python3, plus
 * small hand-written files in each format the readers take. The tests then drive the Output page
 * of a fresh main window for each test through reflection helpers. Click raises protected mouse
 * handlers, Open picks a folder and then a file, and Shown reads the loaded file name. The last
 * group calls SciData readers directly on temporary files. Settings.Default and the Out folder are
 * shared by every test, so tests that change either restore them in finally.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evtalio;
using Settings = evtalio.Properties.Settings;
using Xunit;

namespace SuiteTests
{
    // Results in evtalio: output tabs, the output folder and file views, graph and text views, overlays, slices,
    // history and zoom, run on the Output page of the main window as a user does; then the rules of the data readers.
    // Data: the stand-in simulator's results.dat (sim1) and small files of each format the readers take (fields).
    [Collection("Console")]
    public class ResultsTests
    {
        /// <summary>
        /// Initialised once per test class, so every test reads the same sim1 and fields folders;
        /// tests that append to or add folders there undo it.
        /// </summary>
        static readonly string Out = MakeOutput();

        static string MakeOutput()
        {
            string root = TestPaths.NewFolder();
            string sim1 = Directory.CreateDirectory(Path.Combine(root, "sim1")).FullName;
            string input = Path.Combine(sim1, "sim1.in");
            // Two simulation steps; the text view test later expects "Step 2 of 2" in the captured
            // log.
            File.WriteAllText(input, "global{ }\nSIMULATION_STEPS=2\n");
            // The script gets the output folder explicitly. The paths are quoted so that folders
            // with spaces survive the command line.
            var run = new ProcessStartInfo("python3", "\"" + TestPaths.Simulator + "\" --noautooutdir --outputdirectory \"" + sim1 + "\" \"" + input + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            // EnvironmentVariables applies to the child process only because UseShellExecute is
            // false, which redirection also requires.
            run.EnvironmentVariables["SIMULATOR_STUB_SLEEP"] = "0";
            using (var p = Process.Start(run))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // block the child while the parent waits.
                File.WriteAllText(Path.Combine(sim1, "sim1.log"), p.StandardOutput.ReadToEnd());
                p.WaitForExit();
            }
            string fields = Directory.CreateDirectory(Path.Combine(root, "fields")).FullName;
            // Three x and two y coordinates; the six floats in field2d.raw fill that 3 x 2 grid,
            // and the test expects a maximum value of 6.
            File.WriteAllText(Path.Combine(fields, "x.dat"), "0\n1\n2\n");
            File.WriteAllText(Path.Combine(fields, "y.dat"), "0\n0.5\n");
            using (var w = new BinaryWriter(File.Create(Path.Combine(fields, "field2d.raw"))))
                foreach (float v in new float[] { 1, 2, 3, 4, 5, 6 }) w.Write(v);
            File.WriteAllText(Path.Combine(fields, "field2d.fld"), "# AVS field file\nndim=2\ndim1=3\ndim2=2\nveclen=1\ndata=float\nfield=rectilinear\nlabel=potential\n" +
                "coord 1 file=x.dat filetype=ascii skip=0 offset=0 stride=1\ncoord 2 file=y.dat filetype=ascii skip=0 offset=0 stride=1\n" +
                "variable 1 file=field2d.raw filetype=binary skip=0 offset=0 stride=1\n");
            // A 3 x 2 x 2 grid has 12 points, so each of the two arrays lists 12 values.
            File.WriteAllText(Path.Combine(fields, "field3d.vtr"), Vtr("0 1 2", "0 1", "0 10", ("sum", "0 1 2 3 4 5 6 7 8 9 10 11"), ("half", "0 1 2 3 4 5 6 7 8 9 10 11")));
            // Three columns and two rows, reported in the title as "ASCII matrix file 3 x 2".
            File.WriteAllText(Path.Combine(fields, "matrix.mtx"), "1 2 3\n4 5 6\n");
            File.WriteAllText(Path.Combine(fields, "columns.txt"), "x y\n0 0\n1 1\n2 4\n");
            return root;
        }

        /// <summary>
        /// Builds a minimal ASCII RectilinearGrid file. Each named array becomes a DataArray under
        /// PointData, and the three coordinate lists follow, so the value count must equal the
        /// product of the three coordinate counts.
        /// </summary>
        static string Vtr(string x, string y, string z, params (string name, string values)[] arrays) =>
            "<?xml version=\"1.0\"?>\n<VTKFile type=\"RectilinearGrid\">\n<RectilinearGrid>\n<Piece>\n<PointData>\n" +
            string.Concat(arrays.Select(a => "<DataArray type=\"Float64\" Name=\"" + a.name + "\" format=\"ascii\">\n" + a.values + "\n</DataArray>\n")) +
            "</PointData>\n<Coordinates>\n<DataArray Name=\"X_COORDINATES\">" + x + "</DataArray>\n<DataArray Name=\"Y_COORDINATES\">" + y +
            "</DataArray>\n<DataArray Name=\"Z_COORDINATES\">" + z + "</DataArray>\n</Coordinates>\n</Piece>\n</RectilinearGrid>\n</VTKFile>\n";

        // The main window as Program.Main builds it, on its Output page, with the output folder of the settings.
        static MainForm Start(out GraphControl g)
        {
            // The folder view starts at Out, so it lists fields and sim1. Treating .txt as text
            // makes columns.txt open in the text view unless a test says otherwise.
            Settings.Default.SimOutput = Out;
            Settings.Default.ConsiderTxtAsData = false;
            var form = Ui.StartMainForm();
            // The Output page is selected before the graph control is fetched, as a user would do.
            Ui.Field<TabControl>(form, "tabControl1").SelectedTab = Ui.Field<TabPage>(form, "tabPageOutput");
            g = form.getCurrentOutputControl().graphControl1;
            Ui.Pump(200);
            return form;
        }

        /// <summary>
        /// OnMouseDown and OnMouseUp are protected on Control, so reflection raises them as a real
        /// click would, without moving the pointer.
        /// </summary>
        static void Click(Control c, Point p, MouseButtons button = MouseButtons.Left)
        {
            var e = new MouseEventArgs(button, 1, p.X, p.Y, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
            Ui.Pump(100);
        }

        /// <summary>
        /// Reached through private field names of the folder and file views.
        /// </summary>
        static TreeView Files(GraphControl g) => Ui.Field<TreeView>(g.simulationFolderView1, "fileTreeView");
        static TreeView Folders(GraphControl g) => Ui.Field<TreeView>(g.outputFolderView1, "outputPathTreeView");

        // A user's click on the folder, then on the file in the file list.
        static void Open(GraphControl g, string folder, string file)
        {
            var folderNode = Folders(g).Nodes.Cast<TreeNode>().First(n => n.Text == folder);
            Click(Folders(g), new Point(folderNode.Bounds.X + 2, folderNode.Bounds.Y + 2));
            var node = Files(g).Nodes.Cast<TreeNode>().First(n => n.Text == file);
            Click(Files(g), new Point(node.Bounds.X + 2, node.Bounds.Y + 2));
            Ui.Pump(200);
        }

        static string Shown(GraphControl g) => Ui.Field<string>(g, "CurrentFilename");
        static ViewGraphControl Graph(GraphControl g) => g.getViewGraphControl();
        /// <summary>
        /// The image is copied into a new Bitmap, so later redraws do not change the snapshot being
        /// compared.
        /// </summary>
        static Bitmap Drawing(GraphControl g) => new Bitmap(Ui.Field<ScienceKit.DiagramControl>(Graph(g), "diagram").Image);

        /// <summary>
        /// Compares every second pixel in both directions over the overlapping area; a 400 x 300
        /// pair, for example, is compared at 200 x 150 = 30000 points.
        /// </summary>
        static bool SameImage(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < Math.Min(a.Width, b.Width); x += 2)
                for (int y = 0; y < Math.Min(a.Height, b.Height); y += 2)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        [Fact]
        public void OutputTabsOneAtStartAddedByTheMenuAndClosedByTheTabHeaderMenu()
        {
            // first start: the output folder is found only after the first tab is made; the tab is then named after it
            // (under Mono a tab without text leaves the whole tab row a few pixels high)
            Settings.Default.SimOutput = "";
            // An empty output folder setting makes startup find one, and the first tab is expected
            // to take its name.
            var form = Ui.StartMainForm();
            try
            {
                var tabs = Ui.Field<TabControl>(form, "OutputTabs");
                Assert.Equal(1, tabs.TabCount);
                Assert.Equal(Settings.Default.SimOutput, tabs.TabPages[0].Text);
                Assert.NotEqual("", tabs.TabPages[0].Text);

                Ui.Call(form, "addNewOutputTabToolStripMenuItem_Click", form, EventArgs.Empty);
                // One tab comes from the main menu and one from the tab header menu, taking the
                // count from 1 to 3.
                Ui.Call(form, "outputTtabContextMenu_ItemClicked", form, new ToolStripItemClickedEventArgs(new ToolStripMenuItem("Add new Output Visualization tab")));
                Assert.Equal(3, tabs.TabCount);
                Assert.Same(tabs.TabPages[2], tabs.SelectedTab);

                var close = new ToolStripItemClickedEventArgs(new ToolStripMenuItem("Close this Output Visualization tab"));
                Ui.Call(form, "outputTtabContextMenu_ItemClicked", form, close);
                // Closing twice takes the count from 3 back to 1.
                Ui.Call(form, "outputTtabContextMenu_ItemClicked", form, close);
                Assert.Equal(1, tabs.TabCount);
                Ui.Call(form, "outputTtabContextMenu_ItemClicked", form, close);
                Assert.Equal(1, tabs.TabCount); // the last tab stays
            }
            finally { form.Close(); }
        }

        [Fact]
        public void OutputFolderViewKeepsRecentFoldersAndGoesHome()
        {
            var form = Start(out GraphControl g);
            try
            {
                string other = TestPaths.NewFolder();
                var view = g.outputFolderView1;
                var combo = Ui.Field<ComboBox>(view, "comboBox1");
                combo.Text = other;
                // Enter in the combo box is expected to switch folders and put the new folder
                // first in the recent list.
                Ui.Call(view, "comboBox1_KeyUp", combo, new KeyEventArgs(Keys.Return)); // typed and Enter
                Assert.Equal(other, view.OutputFolder);
                Assert.Equal(new[] { other, Out }, combo.Items.Cast<string>().Take(2));
                // The recent folders are stored as one string joined with '*', newest first.
                Assert.StartsWith(other + "*" + Out, Settings.Default.RecentGraphOutputFolders);

                combo.Text = Path.Combine(other, "missing");
                Ui.Call(view, "comboBox1_Leave", combo, EventArgs.Empty); // a folder that does not exist: the default one
                Assert.Equal(Out, view.OutputFolder);

                view.OutputFolder = other;
                Ui.Call(view, "DefaultButton_Click", view, EventArgs.Empty);
                Assert.Equal(Out, view.OutputFolder);
                // With the default folder shown again, its subfolders are expected to be listed
                // alphabetically.
                Assert.Equal(new[] { "fields", "sim1" }, Folders(g).Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void OutputFolderViewSortsNaturallyOrByDate()
        {
            var form = Start(out GraphControl g);
            try
            {
                string root = TestPaths.NewFolder();
                var time = DateTime.Now.AddHours(-1);
                foreach (string name in new[] { "run2", "run10", "run1" })
                    Directory.SetLastWriteTime(Directory.CreateDirectory(Path.Combine(root, name)).FullName, time = time.AddMinutes(1));
                g.outputFolderView1.OutputFolder = root;
                // Natural order compares the numbers as numbers, giving run1, run2, run10 instead
                // of run1, run10, run2.
                Assert.Equal(new[] { "run1", "run2", "run10" }, Folders(g).Nodes.Cast<TreeNode>().Select(n => n.Text));

                g.outputFolderView1.orderByDateCBox.Checked = true; // newest first
                Assert.Equal(new[] { "run1", "run10", "run2" }, Folders(g).Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Unchecked again, so the order setting is back at its default.
                g.outputFolderView1.orderByDateCBox.Checked = false;
            }
            finally { form.Close(); }
        }

        [Fact]
        public void OutputFolderViewFollowsNewFoldersAndUpdateKeepsTheSelection()
        {
            var form = Start(out GraphControl g);
            string added = Path.Combine(Out, "sim-new"), renamed = Path.Combine(Out, "sim-old"), moved = Path.Combine(Out, "sim-moved");
            try
            {
                Open(g, "sim1", "results.dat");
                Directory.CreateDirectory(added);
                // Polls for up to 40 x 100 ms, which gives the folder watcher about four seconds
                // to report the new folder.
                for (int i = 0; i < 40 && !Folders(g).Nodes.ContainsKey("sim-new"); i++) Ui.Pump(100);
                Assert.True(Folders(g).Nodes.ContainsKey("sim-new"));
                Directory.Delete(added);

                // After the update the selected folder and its sorted file list are expected to
                // remain as they were.
                Ui.Call(form, "updateOutputListMainMenu_Click", form, EventArgs.Empty); // F5
                Assert.Equal(Path.Combine(Out, "sim1"), g.outputFolderView1.SelectedFolder);
                Assert.Equal(new[] { "results.dat", "sim1.in", "sim1.log" }, Files(g).Nodes.Cast<TreeNode>().Select(n => n.Text));

                // in the tree view, a renamed folder takes its loaded subfolders along
                Directory.CreateDirectory(Path.Combine(renamed, "inner"));
                Settings.Default.OutputFolderBrowserTreeView = true;
                g.UpdateTreeAndListView();
                Ui.Call(form, "updateOutputListMainMenu_Click", form, EventArgs.Empty);
                Directory.Move(renamed, moved);
                // In tree mode the first node is the output folder root. The renamed folder
                // appears under it, and its loaded child's Tag holds the new full path.
                var root = Folders(g).Nodes[0];
                for (int i = 0; i < 40 && !root.Nodes.ContainsKey("sim-moved"); i++) Ui.Pump(100);
                Assert.Equal(Path.Combine(moved, "inner"), root.Nodes["sim-moved"].Nodes["inner"].Tag);
            }
            finally
            {
                // Tree mode is a shared setting, so it is switched back together with removing the
                // folders made here.
                Settings.Default.OutputFolderBrowserTreeView = false;
                foreach (string folder in new[] { added, renamed, moved })
                    if (Directory.Exists(folder)) Directory.Delete(folder, true);
                form.Close();
            }
        }

        [Fact]
        public void FileListSelectionAndHistoryBackAndForward()
        {
            var form = Start(out GraphControl g);
            try
            {
                string results = Path.Combine(Out, "sim1", "results.dat"), fld = Path.Combine(Out, "fields", "field2d.fld"), mtx = Path.Combine(Out, "fields", "matrix.mtx");
                Open(g, "sim1", "results.dat");
                Open(g, "fields", "field2d.fld");
                // Clearing the selection and focusing the tree lets the tree pick a file
                // automatically; history must not record that pick.
                Files(g).SelectedNode = null;
                Files(g).Focus(); // the tree selects its first file on getting the focus: no choice of the user
                Ui.Pump(200);
                Open(g, "fields", "matrix.mtx");
                // Only the three files opened by clicks are in the history.
                Assert.Equal(new[] { results, fld, mtx }, g.simulationFolderView1.historyoffiles);
                Assert.Equal(mtx, Shown(g));

                Ui.Call(form, "stepBackwardInHistoryToolStripMenuItem_Click", form, EventArgs.Empty);
                // Two steps back from matrix.mtx reach results.dat, and the folder and file
                // selection follow the history entry.
                Ui.Call(form, "stepBackwardInHistoryToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(results, Shown(g));
                Assert.Equal(Path.Combine(Out, "sim1"), g.outputFolderView1.SelectedFolder);
                Assert.Equal("results.dat", Files(g).SelectedNode.Text);
                Ui.Call(form, "stepBackwardInHistoryToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(results, Shown(g)); // stays at the first entry

                Ui.Call(form, "stepForwardInHistoryToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(fld, Shown(g));
                Open(g, "fields", "columns.txt"); // a new file drops the entries after the current one
                // Opening columns.txt after one step forward drops matrix.mtx, the entry after the
                // current one.
                Assert.Equal(new[] { results, fld, Path.Combine(Out, "fields", "columns.txt") }, g.simulationFolderView1.historyoffiles);
                Ui.Call(form, "stepForwardInHistoryToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(Path.Combine(Out, "fields", "columns.txt"), Shown(g));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void GraphShowsA1DFileWithItsCurvesToCheckAndSelect()
        {
            var form = Start(out GraphControl g);
            string results = Path.Combine(Out, "sim1", "results.dat"), text = File.ReadAllText(results);
            try
            {
                Open(g, "sim1", "results.dat");
                Assert.True(Graph(g).Visible);
                // results.dat has two value columns, and both curves start checked.
                Assert.Equal(new[] { "Potential[V]", "Density[1e18/cm3]" }, g.CurvesListView.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.All(g.CurvesListView.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
                Assert.Equal(DisplayType.xv1D, Graph(g).Datas.Type);
                // The simulator output has 51 points; the append below is expected to make 52.
                Assert.Equal(51, Graph(g).Data.NoPoints[0]);
                var both = Drawing(g);

                Ui.Call(g, "CheckNoneButton_Click", g, EventArgs.Empty);
                // The checked state is mirrored into the graph's dummyVGCListView, and the test
                // reads the mirror.
                Assert.All(Graph(g).dummyVGCListView.Items.Cast<ListViewItem>(), i => Assert.False(i.Checked));
                g.CurvesListView.Items[1].Checked = true; // the density only
                Assert.False(SameImage(both, Drawing(g)));
                Ui.Call(g, "SelectAllButton_Click", g, EventArgs.Empty);
                Assert.All(Graph(g).dummyVGCListView.Items.Cast<ListViewItem>(), i => Assert.True(i.Selected));
                Assert.True(form.getCurrentOutputControl().addoverlay.Enabled);

                File.AppendAllText(results, "10.200000\t0.5\t0.0\n"); // the simulation writes on: the graph follows
                // Polls for up to about four seconds while the file watcher reloads the grown
                // file.
                for (int i = 0; i < 40 && Graph(g).Data.NoPoints[0] == 51; i++) Ui.Pump(100);
                Assert.Equal(52, Graph(g).Data.NoPoints[0]);
            }
            finally
            {
                // The original text is written back, so the shared results.dat stays at 51 points
                // for other tests.
                File.WriteAllText(results, text);
                form.Close();
            }
        }

        [Fact]
        public void GraphZoomsInByRectangleOutByShiftClickAndBackToFullSize()
        {
            var form = Start(out GraphControl g);
            try
            {
                Open(g, "sim1", "results.dat");
                var graph = Graph(g);
                var datas = graph.Datas;
                var diagram = Ui.Field<ScienceKit.DiagramControl>(graph, "diagram");
                double x0 = datas.XCoordMinDisplay, x1 = datas.XCoordMaxDisplay;
                // Each edge sits 20 pixels inside the plot borders, so the drag stays within the
                // plotting area.
                int left = diagram.BorderLeft + 20, right = diagram.Width - diagram.BorderRight - 20, top = diagram.BorderTop + 20, bottom = diagram.Height - diagram.BorderBottom - 20;
                // A drag from the top-left to the centre zooms into that rectangle and clears the
                // full-size check.
                Ui.Call(graph, "diagram_MouseDown", diagram, new MouseEventArgs(MouseButtons.Left, 1, left, top, 0));
                Ui.Call(graph, "diagram_MouseMove", diagram, new MouseEventArgs(MouseButtons.Left, 0, (left + right) / 2, (top + bottom) / 2, 0));
                Ui.Call(graph, "diagram_MouseUp", diagram, new MouseEventArgs(MouseButtons.Left, 1, (left + right) / 2, (top + bottom) / 2, 0));
                Assert.False(graph.FullSizeCheckBox.Checked);
                Assert.True(datas.XCoordMinDisplay > x0 && datas.XCoordMaxDisplay < x1);
                double width = datas.XCoordMaxDisplay - datas.XCoordMinDisplay, height = datas.YCoordMaxDisplay - datas.YCoordMinDisplay;

                Ui.Call(graph, "ZoomOut", (left + right) / 2, (top + bottom) / 2); // what a shift-click does
                // A zoom out about the centre is expected to double both spans, compared to 6
                // decimal places.
                Assert.Equal(2 * width, datas.XCoordMaxDisplay - datas.XCoordMinDisplay, 6);
                Assert.Equal(2 * height, datas.YCoordMaxDisplay - datas.YCoordMinDisplay, 6);

                Ui.Call(form.getCurrentOutputControl(), "FullsizeMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(x0, datas.XCoordMinDisplay);
                Assert.Equal(x1, datas.XCoordMaxDisplay);
                g.CurvesListView.Items[1].Selected = true; // the density alone (0..1) in full scale
                Ui.Call(form.getCurrentOutputControl(), "FullsizeSpecialMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(-0.02, datas.YCoordMinDisplay, 3);
                // The density spans 0 to 1, and the special full size pads it by 2 % of that range
                // on each side: 0 - 0.02 = -0.02 and 1 + 0.02 = 1.02.
                Assert.Equal(1.02, datas.YCoordMaxDisplay, 3);

                // The pointer is moved to the screen position of x = 4, and the reading is
                // expected to snap to that grid point.
                Ui.Call(graph, "diagram_MouseMove", diagram, new MouseEventArgs(MouseButtons.None, 0, diagram.CoordToScreenX(4.0), top, 0));
                Assert.Equal("x = 4", form.getCurrentOutputControl().PointerXLabelText); // snapped to the grid point
                Assert.StartsWith("Density[1e18/cm3] = ", form.getCurrentOutputControl().PointerValueLabelText); // of the selected curve
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Graph2DAnd3DFilesShowColourMapsPlanesAndSlices()
        {
            var form = Start(out GraphControl g);
            try
            {
                Open(g, "fields", "field2d.fld");
                var graph = Graph(g);
                Assert.Equal(DisplayType.xy2D, graph.Datas.Type);
                // The largest of the six floats in field2d.raw is 6.
                Assert.Equal(6, graph.Datas.MaxValueSpecific[0]);
                Assert.False(g.splitContainer3.Panel2Collapsed); // slices shown
                Assert.NotNull(Ui.Field<ScienceKit.DiagramControl>(g.slicesControl1, "horizontalDiagram").Image);
                Ui.Call(form, "showSlicesMainMenu_Click", form, EventArgs.Empty);
                Assert.True(g.splitContainer3.Panel2Collapsed);
                Ui.Call(form, "showSlicesMainMenu_Click", form, EventArgs.Empty);
                Assert.False(g.splitContainer3.Panel2Collapsed);

                Open(g, "fields", "field3d.vtr");
                Assert.Equal(DisplayType.xy3D, graph.Datas.Type);
                Assert.Equal(new[] { "sum", "half" }, g.CurvesListView.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Index 1 of the plane box is expected to switch the view to the x-z plane.
                Ui.Field<ComboBox>(graph, "planeComboBox").SelectedIndex = 1;
                Assert.Equal(DisplayType.xz3D, graph.Datas.Type);
                // Checking one value of a colour map unchecks the other, and CheckedCurve2D3D
                // holds the index of the checked one.
                g.CurvesListView.Items[1].Checked = true; // only one value of a colour map is checked
                Assert.False(g.CurvesListView.Items[0].Checked);
                Assert.Equal(1, graph.Datas.CheckedCurve2D3D);

                Open(g, "fields", "matrix.mtx");
                Assert.Equal(DisplayType.xy2D, graph.Datas.Type);
                Assert.Contains("ASCII matrix file 3 x 2", Ui.Field<Label>(g, "TitleLabel").Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TextViewShowsTextFilesAndDataOnRequest()
        {
            var form = Start(out GraphControl g);
            try
            {
                var text = Ui.Field<ViewTextControl>(g, "viewTextControl1");
                var box = Ui.Field<TextBox>(text, "textBox");
                Open(g, "sim1", "sim1.log");
                Assert.True(text.Visible);
                Assert.False(Graph(g).Visible);
                // The log file holds the script's captured output from the two steps.
                Assert.Contains("Step 2 of 2", box.Text);
                Open(g, "fields", "columns.txt");
                // A .txt file goes to the text view while ConsiderTxtAsData is false.
                Assert.True(text.Visible);

                Settings.Default.ConsiderTxtAsData = true;
                Open(g, "fields", "matrix.mtx");
                Open(g, "fields", "columns.txt");
                // With ConsiderTxtAsData true, columns.txt is graphed; the menu entries switch
                // between the text and graph views of the same file.
                Assert.True(Graph(g).Visible);
                Ui.Call(form, "textViewMainMenu_Click", form, EventArgs.Empty);
                Assert.True(text.Visible);
                Assert.StartsWith("x y", box.Text);
                Ui.Call(form, "graphViewMainMenu_Click", form, EventArgs.Empty);
                Assert.True(Graph(g).Visible);
            }
            finally { Settings.Default.ConsiderTxtAsData = false; form.Close(); }
        }

        [Fact]
        public void OverlayAddRemoveAndClear()
        {
            var form = Start(out GraphControl g);
            try
            {
                var output = form.getCurrentOutputControl();
                var datas = Graph(g).Datas;
                Open(g, "sim1", "results.dat");
                Assert.True(output.addoverlay.Enabled); // on first load the checked curves can be added
                Ui.Call(output, "addoverlay_Click", output, EventArgs.Empty);
                // Both checked curves are added, as indexes 0 and 1, after which adding again is
                // disabled.
                Assert.Equal(new[] { 0, 1 }, datas.OverlayIndexes);
                Assert.False(output.addoverlay.Enabled);
                Assert.True(output.removeoverlay.Enabled && output.clearoverlay.Enabled);

                Open(g, "sim1", "sim1.log");
                // Another file is shown and results.dat is loaded again; the overlay items are
                // kept throughout.
                Open(g, "sim1", "results.dat"); // the overlay stays with another file shown
                Assert.Equal(2, datas.OverlayItems.Count);
                Ui.Call(output, "KeepOverlayToolStripButton_Click", output, EventArgs.Empty); // overlay list shown
                var list = Ui.Field<ListView>(Graph(g), "overlayListView");
                Assert.True(list.Visible);
                Assert.Equal(2, list.Items.Count);
                list.Items[0].Selected = true;
                Ui.Call(output, "removeoverlay_Click", output, EventArgs.Empty);
                // Removing the first selected list item leaves only the overlay of curve 1.
                Assert.Equal(new[] { 1 }, datas.OverlayIndexes);
                Assert.Single(list.Items.Cast<ListViewItem>());

                Ui.Call(output, "clearoverlay_Click", output, EventArgs.Empty);
                Assert.Empty(datas.OverlayItems);
                Assert.False(output.clearoverlay.Enabled);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ViewSettingsChangeTheDrawing()
        {
            var form = Start(out GraphControl g);
            try
            {
                Open(g, "sim1", "results.dat");
                var before = Drawing(g);
                // Each change is checked against the drawing before it, so every setting has to
                // alter the image on its own.
                foreach (Action change in new Action[] {
                    () => Settings.Default.PlotCanvasStyle = !Settings.Default.PlotCanvasStyle,
                    () => Settings.Default.ShowDiagramGrid = !Settings.Default.ShowDiagramGrid,
                    () => Settings.Default.ShowBoldAxes = !Settings.Default.ShowBoldAxes,
                    () => Settings.Default.AntialiasingOn = !Settings.Default.AntialiasingOn,
                    () => Settings.Default.PlotLineThickness += 2 })
                {
                    change();
                    // Redraws from the settings, which the graph otherwise does when the options
                    // dialog closes.
                    Graph(g).UpdateColorScale(); // as the options dialog does when it is closed
                    var after = Drawing(g);
                    Assert.False(SameImage(before, after));
                    before = after;
                }
            }
            finally
            {
                // Each flag was toggled once, so toggling it again restores it, and the thickness
                // is lowered by the 2 it was raised.
                Settings.Default.PlotCanvasStyle = !Settings.Default.PlotCanvasStyle;
                Settings.Default.ShowDiagramGrid = !Settings.Default.ShowDiagramGrid;
                Settings.Default.ShowBoldAxes = !Settings.Default.ShowBoldAxes;
                Settings.Default.AntialiasingOn = !Settings.Default.AntialiasingOn;
                Settings.Default.PlotLineThickness -= 2;
                form.Close();
            }
        }

        // ---------------------------------------------------------------- readers

        static SciData ReadAscii(string text, string ext = ".dat")
        {
            string file = Path.Combine(TestPaths.NewFolder(), "data" + ext);
            File.WriteAllText(file, text);
            var d = new SciData();
            d.ReadASCII(file);
            return d;
        }

        [Fact]
        public void AsciiReaderFindsCommentHeaderAndColumns()
        {
            // The comment lines, joined with Environment.NewLine, become the name. The header's
            // first column is the coordinate and the rest are values; Value[1, 1, 0, 0] is g at
            // the second point, which is 4.
            var d = ReadAscii("comment one\ncomment two\nx\tf\tg\n0\t1\t2\n1\t3\t4\n");
            Assert.Equal("comment one" + Environment.NewLine + "comment two", d.Name);
            Assert.Equal(new[] { "x" }, d.CoordName);
            Assert.Equal(new[] { "f", "g" }, d.ValueName);
            Assert.Equal(2, d.NoPoints[0]);
            Assert.Equal(4, d.Value[1, 1, 0, 0]);

            d = ReadAscii("x,f\n0,5\n1,7\n2,9\n");                    // commas
            // The last of the three points of f is 9.
            Assert.Equal(9, d.Value[0, 2, 0, 0]);
            Assert.Equal("f", d.ValueName[0]);
            d = ReadAscii("# x f\n0 5\n1 7\n");                       // the marker is dropped from the names
            Assert.Equal("x", d.CoordName[0]);
            Assert.Equal("f", d.ValueName[0]);
            d = ReadAscii("a; b\n1;2\n3;4\n");                       // semicolons
            // Semicolons, with spaces after them, still split the columns; the second coordinate
            // is 3.
            Assert.Equal(3, d.Coord[0, 1]);
            d = ReadAscii("title\n5\n6\n7\n");                       // one value per line: the index is the coordinate
            // Without a coordinate column, the points are numbered 0, 1, 2, so the third point has
            // coordinate 2 and value 7.
            Assert.Equal(2, d.Coord[0, 2]);
            Assert.Equal(7, d.Value[0, 2, 0, 0]);
            d = ReadAscii("1 2 3 4\n");                              // a single line is one column
            Assert.Equal(4, d.NoPoints[0]);
            d = ReadAscii("x y\n1 2\n");                             // a header and one point
            Assert.Equal(1, d.NoPoints[0]);
            Assert.Equal("y", d.ValueName[0]);

            // A line with three numbers after two-column lines fails, and the message names the
            // line.
            Assert.Contains("line 3", Assert.ThrowsAny<Exception>(() => ReadAscii("x y\n1 2\n1 2 3\n")).Message);
            // Twelve text lines before the only numeric line are expected to yield no data lines.
            Assert.Equal("No data lines found", Assert.ThrowsAny<Exception>(() => ReadAscii(string.Join("\n", Enumerable.Repeat("text", 12)) + "\n1 2\n")).Message);
            // A file of blank lines counts as empty.
            Assert.Equal("File is empty.", Assert.ThrowsAny<Exception>(() => ReadAscii("\n\n")).Message);
        }

        [Fact]
        public void ReadersTakeDecimalPointsUnderALanguageWithADecimalComma()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE the comma is the decimal separator, so each reader has to parse "0.5"
            // with a point.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(1.25, ReadAscii("x y\n0.5 1.25\n").Value[0, 0, 0, 0]);
                string dir = TestPaths.NewFolder();
                File.WriteAllText(Path.Combine(dir, "m.mtx"), "0.5 1.5\n2.5 3.5\n");
                var d = new SciData();
                d.ReadMatrix(Path.Combine(dir, "m.mtx"));
                // Both indexes are 1, so this is the value in the second row and second column,
                // 3.5.
                Assert.Equal(3.5, d.Value[0, 1, 1, 0]);
                File.WriteAllText(Path.Combine(dir, "c.txt"), "0.5 1.5\n");
                File.WriteAllText(Path.Combine(dir, "v.txt"), "2.5 3.5\n");
                d = ReadAvs(dir, "ndim=1\ndim1=2\nveclen=1\ndata=double\nfield=rectilinear\nlabel=v\n" +
                    "coord 1 file=c.txt filetype=ascii skip=0 offset=0 stride=1\nvariable 1 file=v.txt filetype=ascii skip=0 offset=0 stride=1\n");
                Assert.Equal(1.5, d.Coord[0, 1]);
                Assert.Equal(3.5, d.Value[0, 1, 0, 0]);
                File.WriteAllText(Path.Combine(dir, "f.vtr"), Vtr("0.5 1", "0", "0", ("f", "2.5 3")));
                d.ReadVTR(Path.Combine(dir, "f.vtr"));
                Assert.Equal(0.5, d.Coord[0, 0]);
                Assert.Equal(2.5, d.Value[0, 0, 0, 0]);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void AsciiReaderTakesCurveNamesFromAPltFile()
        {
            string dir = TestPaths.NewFolder();
            File.WriteAllText(Path.Combine(dir, "d.dat"), "0 1 2\n1 3 4\n");
            // The .plt beside d.dat supplies the title, the coordinate name and the legend count
            // followed by one name per curve.
            File.WriteAllText(Path.Combine(dir, "d.plt"), "plot2d\nx\nTitle\nposition\nvalue\n-\n-\nlegend\n2\nfirst\nsecond\n");
            var d = new SciData();
            d.ReadASCII(Path.Combine(dir, "d.dat"));
            Assert.Equal("Title", d.Name);
            Assert.Equal("position", d.CoordName[0]);
            Assert.Equal(new[] { "first", "second" }, d.ValueName);

            File.WriteAllText(Path.Combine(dir, "d.plt"), "plot2d\nx\nTitle\nposition\nvalue\n-\n-\nlegend\n2\nfirst\n"); // one name short
            d.ReadASCII(Path.Combine(dir, "d.dat"));
            // Two curves but one legend name: both value names fall back to "value", the axis
            // label from the .plt.
            Assert.Equal(new[] { "value", "value" }, d.ValueName);
        }

        /// <summary>
        /// Always writes f.fld in dir, so successive calls in one test overwrite it while the data
        /// files stay.
        /// </summary>
        static SciData ReadAvs(string dir, string fld)
        {
            File.WriteAllText(Path.Combine(dir, "f.fld"), "# AVS field\n" + fld);
            var d = new SciData();
            d.ReadAVS(Path.Combine(dir, "f.fld"));
            return d;
        }

        [Fact]
        public void AvsFieldFilesWithAsciiAndBinaryData()
        {
            string dir = TestPaths.NewFolder();
            // ascii: skip lines, offset and stride count numbers across lines
            File.WriteAllText(Path.Combine(dir, "c.txt"), "header\n9 0 9 1\n9 2\n");
            File.WriteAllText(Path.Combine(dir, "v.txt"), "10 11 12\n");
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, "v.bin"))))
                foreach (double v in new double[] { -1, 20, -1, 21, -1, 22 }) w.Write(v);
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, "v.unf"))))
            {
                // 12 bytes is the length of three 4-byte floats.
                w.Write(12); // record length of a Fortran unformatted file
                foreach (float v in new float[] { 30, 31, 32 }) w.Write(v);
            }
            string head = "ndim = 1 # comment\ndim1=3\nveclen=3\ndata=double\nfield=rectilinear\nlabel=a b\nlabel=c\n" +
                          "coord 1 file=c.txt filetype=ascii skip=1 offset=1 stride=2\n";
            var d = ReadAvs(dir, head +
                "variable 1 file=v.txt filetype=ascii skip=0 offset=0 stride=1\n" +
                "variable 2 file=" + Path.Combine(dir, "v.bin") + " filetype=binary skip=8 offset=0 stride=2\n" +
                "variable 3 file=v.txt filetype=ascii skip=0 offset=0 stride=1\n");
            Assert.Equal(new double[] { 0, 1, 2 }, Enumerable.Range(0, 3).Select(i => d.Coord[0, i]));
            // A label line with two words gives two names, so the three components are named a, b
            // and c.
            Assert.Equal(new[] { "a", "b", "c" }, d.ValueName);
            Assert.Equal(new double[] { 20, 21, 22 }, Enumerable.Range(0, 3).Select(i => d.Value[1, i, 0, 0]));
            // The third component reads v.txt again, so its last value is 12.
            Assert.Equal(12, d.Value[2, 2, 0, 0]);

            d = ReadAvs(dir, head.Replace("double", "float").Replace("veclen=3", "veclen=1") + "variable 1 file=v.unf filetype=unformatted skip=0 offset=0 stride=1\n");
            // With one component the test expects the labels joined into the name.
            Assert.Equal("a b c", d.Name);
            Assert.Equal(new double[] { 30, 31, 32 }, Enumerable.Range(0, 3).Select(i => d.Value[0, i, 0, 0]));

            // Each broken header is made by one Replace on the valid one, so each message traces
            // back to a single field.
            Assert.Contains("not found", Assert.ThrowsAny<Exception>(() => ReadAvs(dir, head.Replace("c.txt", "none.txt"))).Message);
            Assert.Equal("Only rectilinear fields supported", Assert.ThrowsAny<Exception>(() => ReadAvs(dir, head.Replace("rectilinear", "uniform"))).Message);
            Assert.Equal("ndim value out of range in fld file", Assert.ThrowsAny<Exception>(() => ReadAvs(dir, head.Replace("ndim = 1", "ndim=4"))).Message);
            Assert.Equal("data type int not supported", Assert.ThrowsAny<Exception>(() => ReadAvs(dir, head.Replace("double", "int"))).Message);
        }

        [Fact]
        public void VtrFilesIn1D2DAnd3D()
        {
            string dir = TestPaths.NewFolder();
            string file = Path.Combine(dir, "f.vtr");
            // x varies fastest, then y, then z
            File.WriteAllText(file, Vtr("0 1 2", "5 6", "7 8", ("f", "0 1 2 10 11 12 100 101 102 110 111 112")));
            var d = new SciData();
            d.ReadVTR(file);
            Assert.Equal(3, d.NofCoordDim);
            Assert.Equal(new[] { 3, 2, 2 }, d.NoPoints);
            Assert.Equal("f", d.Name);
            Assert.Equal(112, d.Value[0, 2, 1, 1]);
            Assert.Equal(101, d.Value[0, 1, 0, 1]);
            Assert.Equal(8, d.Coord[2, 1]);

            // A single z coordinate makes the grid two-dimensional. Array g holds 6 5 4 3 2 1, so
            // its third value is 4.
            File.WriteAllText(file, Vtr("0 1 2", "5 6", "0", ("f", "1 2 3 4 5 6"), ("g", "6 5 4 3 2 1")));
            d.ReadVTR(file);
            Assert.Equal(2, d.NofCoordDim);
            Assert.Equal("", d.Name); // two value arrays: no single name
            Assert.Equal(new[] { "f", "g" }, d.ValueName);
            Assert.Equal(4, d.Value[1, 2, 0, 0]);

            // Single y and z coordinates leave one dimension, and the largest value of f is 4.
            File.WriteAllText(file, Vtr("0 1 2 3", "0", "0", ("f", "1 2 3 4")));
            d.ReadVTR(file);
            Assert.Equal(1, d.NofCoordDim);
            Assert.Equal(4, d.ValueMax[0]);
        }
    }
}
