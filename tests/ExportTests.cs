/*
 * Drives the main window's Output page in-process to export results, then checks the files and
 * processes that come out. A folder tree is built once in Out. Start opens the form on that tree
 * and clicks a folder and a file, after which each test calls the page's private click handlers
 * through Ui.Call. Modal dialogs are answered by the Ui.Answer callback, which picks paths in file
 * dialogs and fills, accepts or cancels option dialogs. Settings.Default is changed in place; the
 * 2D test puts its separator setting and culture back in finally.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evtalio;
using Settings = evtalio.Properties.Settings;
using Xunit;

namespace SuiteTests
{
    // Exporting results from the Output page as a user does: gnuplot scripts (1D and 2D, visible curves and overlay)
    // that Debian's gnuplot runs, the diagram's right-click menu (PDF, image, clipboard), opening the file in the
    // programs of the Data export settings, and a Python post-processing script run on the selected file.
    [Collection("Console")]
    public class ExportTests
    {
        /// <summary>
        /// Built once for the class and shared by every test. The gnuplot tests write their .plt
        /// files and style sheet into its sim1 and fields folders.
        /// </summary>
        static readonly string Out = MakeOutput();

        static string MakeOutput()
        {
            string root = TestPaths.NewFolder();
            string sim1 = Directory.CreateDirectory(Path.Combine(root, "sim1")).FullName;
            // Three tab-separated columns with a header line and three data rows. That makes 4
            // lines, the count the Python test expects.
            File.WriteAllText(Path.Combine(sim1, "results.dat"), "Position[nm]\tPotential[V]\tDensity[1e18/cm3]\n0\t0\t1\n1\t0.5\t2\n2\t1\t4\n");
            string fields = Directory.CreateDirectory(Path.Combine(root, "fields")).FullName;
            // A 3 by 2 by 1 rectilinear grid, so its six potential values 0 to 5 fill exactly one
            // value per point.
            File.WriteAllText(Path.Combine(fields, "field2d.vtr"), "<?xml version=\"1.0\"?>\n<VTKFile type=\"RectilinearGrid\">\n<RectilinearGrid>\n<Piece>\n<PointData>\n" +
                "<DataArray type=\"Float64\" Name=\"potential\" format=\"ascii\">\n0 1 2 3 4 5\n</DataArray>\n</PointData>\n<Coordinates>\n" +
                "<DataArray Name=\"X_COORDINATES\">0 1 2</DataArray>\n<DataArray Name=\"Y_COORDINATES\">0 1</DataArray>\n<DataArray Name=\"Z_COORDINATES\">0</DataArray>\n" +
                "</Coordinates>\n</Piece>\n</RectilinearGrid>\n</VTKFile>\n");
            return root;
        }

        // The main window as Program.Main builds it, on its Output page, with the file shown that a user clicked.
        static MainForm Start(string folder, string file, out OutputControl output)
        {
            // SimOutput is set before the form is built, so the folder view lists Out's folders.
            Settings.Default.SimOutput = Out;
            var form = Ui.StartMainForm();
            Ui.Field<TabControl>(form, "tabControl1").SelectedTab = Ui.Field<TabPage>(form, "tabPageOutput");
            output = form.getCurrentOutputControl();
            Ui.Pump(200);
            var g = output.graphControl1;
            // The folder is clicked before the file, so the file tree holds that folder's files
            // when the file is looked up by its text.
            Click(Ui.Field<TreeView>(g.outputFolderView1, "outputPathTreeView"), folder);
            Click(Ui.Field<TreeView>(g.simulationFolderView1, "fileTreeView"), file);
            return form;
        }

        static void Click(TreeView tree, string text)
        {
            // First throws when no top-level node has exactly this text, so a wrong name fails the
            // test here.
            var b = tree.Nodes.Cast<TreeNode>().First(n => n.Text == text).Bounds;
            var e = new MouseEventArgs(MouseButtons.Left, 1, b.X + 2, b.Y + 2, 0);
            // Control's protected OnMouseDown and OnMouseUp are invoked through reflection, 2
            // pixels inside the node, so the tree's own mouse handlers run as they would for a
            // real left click.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { e });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { e });
            Ui.Pump(300);
        }

        /// <summary>
        /// A form counts as a file dialog when any of its controls is a button labelled Save or
        /// Open.
        /// </summary>
        static bool IsFileDialog(Form f) => Ui.All(f).OfType<Button>().Any(b => b.Text == "Save" || b.Text == "Open");

        // Runs the script as Debian's gnuplot does (drawing into an SVG nobody keeps): exit code and error output.
        static string Gnuplot(string script)
        {
            // The -e commands run before the script, so its plot goes to an SVG terminal written
            // to /dev/null.
            var run = new ProcessStartInfo("gnuplot", "-e \"set terminal svg; set output '/dev/null'\" \"" + script + "\"")
            { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = Path.GetTempPath() };
            using (var p = Process.Start(run))
            {
                // Standard error is read to the end before WaitForExit, so gnuplot cannot stall on
                // a full pipe.
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // The exit code comes first and the error text after it, so only a clean run with
                // no stderr output gives exactly "0".
                return p.ExitCode + error;
            }
        }

        [Fact]
        public void Gnuplot1DScriptsOfVisibleCurvesAndOverlayRunInGnuplot()
        {
            var s = Settings.Default;
            s.GpltShow1DDialog = true;
            s.GpltSeparateStyle = false;
            s.GpltPathStylesheet = "";
            // This comma list is checked below to come out in the script as "set key left bottom
            // outside".
            s.GpltKeyPosition = "Left,Bottom,Outside";
            var form = Start("sim1", "results.dat", out OutputControl output);
            try
            {
                Ui.Call(output, "addoverlay_Click", output, EventArgs.Empty); // both curves of results.dat
                string visible = Path.Combine(Out, "sim1", "results_visible.plt");
                // The 1D options dialog gets both titles and an empty Y label and is accepted. A
                // file dialog gets the target path, and any other dialog is cancelled.
                Ui.Answer = f =>
                {
                    if (f is ExportGnuplotOptions1D d) { d.GraphTitle1D = "Title 1"; d.KeyTitle1D = "Key 1"; d.YaxisLabel1D = ""; return DialogResult.OK; }
                    return IsFileDialog(f) ? Ui.PickFile(f, visible) : DialogResult.Cancel;
                };
                Ui.Call(output, "createGnuplotButtonVisible_Click", output, EventArgs.Empty);
                Assert.Equal("0", Gnuplot(visible));
                string script = File.ReadAllText(visible);
                Assert.Contains("TITLE = \"Title 1\"", script);
                Assert.Contains("KEY_TITLE = \"Key 1\"", script);
                Assert.Contains("LABEL_Y = \"Potential[V]\"", script); // an empty entry keeps the data's name
                Assert.Contains("set key left bottom outside", script);
                Assert.Contains("FOLDER1 = '" + Path.Combine(Out, "sim1") + "/'", script);
                Assert.Contains("using 1:3 title \"Density[1e18/cm3] \" enhanced ls 4", script); // 2 visible, then 2 overlay curves

                // the overlay, dialog cancelled, style sheet in its own file beside the script
                s.GpltSeparateStyle = true;
                string overlay = Path.Combine(Out, "sim1", "results_overlay.plt");
                Ui.Answer = f => IsFileDialog(f) ? Ui.PickFile(f, overlay) : DialogResult.Cancel;
                Ui.Call(output, "createGnuplotButton_Click", output, EventArgs.Empty);
                Assert.Equal("0", Gnuplot(overlay));
                script = File.ReadAllText(overlay);
                Assert.Contains("TITLE = \"\"", script);
                Assert.Contains("load '" + Path.Combine(Out, "sim1", "style_sheet.plt") + "'", script);
                // The overlay holds only the two curves added at the start, so styles stop at ls
                // 2.
                Assert.Contains("ls 2", script);
                Assert.DoesNotContain("ls 3", script);
                Assert.Contains("set key left bottom outside", File.ReadAllText(Path.Combine(Out, "sim1", "style_sheet.plt")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Gnuplot2DScriptsOfShownMapAndOverlayRunInGnuplot()
        {
            // the language's decimal comma (Tools > Options): gnuplot still reads its numbers
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // With this setting off, the German culture gives decimal commas; the exported numbers
            // must still let gnuplot exit with 0.
            Settings.Default.DecimalSeparatorAlwaysPoint = false;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var form = Start("fields", "field2d.vtr", out OutputControl output);
            try
            {
                string visible = Path.Combine(Out, "fields", "field2d_visible.plt");
                // The 2D options dialog is found by type, and its title box and colour-map radio
                // button are set through their fields before it is accepted.
                Ui.Answer = f =>
                {
                    if (f is ExportGnuplotOptions)
                    {
                        Ui.Field<TextBox>(f, "title_textBox").Text = "Map";
                        Ui.Field<RadioButton>(f, "GS_radioButton1").Checked = true; // color map (2D)
                        return DialogResult.OK;
                    }
                    return IsFileDialog(f) ? Ui.PickFile(f, visible) : DialogResult.Cancel;
                };
                Ui.Call(output, "createGnuplotButtonVisible_Click", output, EventArgs.Empty);
                Assert.Equal("0", Gnuplot(visible));
                string script = File.ReadAllText(visible);
                Assert.Contains("set title \" Map \"", script);
                Assert.Contains("set xlabel \" horizontal \"", script); // empty entries: the data's coordinate names
                // Values go x fastest, so index x + 3·y: at y = 1, x = 0 gives 3 and x = 1 gives
                // 4.
                Assert.Contains("0\t1\t3\n1\t1\t4\n", script);
                Assert.Contains("set view map \n splot '$map1' using 1:2:3 with pm3d", script);

                Ui.Call(output, "addoverlay_Click", output, EventArgs.Empty);
                string overlay = Path.Combine(Out, "fields", "field2d_overlay.plt");
                // A file dialog gets the overlay path, and the options dialog is accepted
                // unchanged with its defaults. Anything else is cancelled.
                Ui.Answer = f => IsFileDialog(f) ? Ui.PickFile(f, overlay) : f is ExportGnuplotOptions ? DialogResult.OK : DialogResult.Cancel;
                Ui.Call(output, "createGnuplotButton_Click", output, EventArgs.Empty);
                Assert.Equal("0", Gnuplot(overlay));
                script = File.ReadAllText(overlay);
                // With the title left at its default, the script carries the data array's name.
                Assert.Contains("set title \" potential \"", script);
                Assert.Contains("set pm3d \n splot '$map1' using 1:2:3 with lines", script); // the dialog's default
            }
            finally
            {
                form.Close();
                Settings.Default.DecimalSeparatorAlwaysPoint = true;
                // The saved culture is also written to DefaultThreadCurrentCulture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture = culture;
            }
        }

        [Fact]
        public void DiagramMenuExportsPdfAndImageAndCopiesToClipboard()
        {
            var form = Start("sim1", "results.dat", out OutputControl output);
            try
            {
                var view = output.graphControl1.getViewGraphControl();
                // The context menu is taken from the view's field and its items are clicked by
                // their text with PerformClick, so their own handlers run.
                var menu = Ui.Field<ContextMenuStrip>(view, "diagramMenu");
                string pdf = Path.Combine(TestPaths.NewFolder(), "diagram.pdf");
                Ui.Answer = f => IsFileDialog(f) ? Ui.PickFile(f, pdf) : DialogResult.Cancel;
                // Clearing the dialog log first means the check below sees only dialogs from this
                // export.
                Ui.Dialogs.Clear();
                menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Export diagram to PDF...").PerformClick();
                Ui.Pump(200);
                string text = File.ReadAllText(pdf);
                Assert.StartsWith("%PDF", text);
                Assert.Contains("/Count 1", text); // one page
                Assert.Contains("/FontFile2", text); // its labels in an embedded TrueType font
                Assert.DoesNotContain(Ui.Dialogs, d => d.StartsWith("MessageBoxForm")); // no "Cannot export"

                string bmp = Path.ChangeExtension(pdf, ".bmp");
                Ui.Answer = f => IsFileDialog(f) ? Ui.PickFile(f, bmp) : DialogResult.Cancel;
                menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Save diagram as image...").PerformClick();
                Ui.Pump(200);
                // The saved BMP must have the same size as the image the diagram control shows.
                var shown = Ui.Field<ScienceKit.DiagramControl>(view, "diagram").Image;
                using (var saved = Image.FromFile(bmp))
                {
                    Assert.Equal(ImageFormat.Bmp, saved.RawFormat);
                    Assert.Equal(shown.Size, saved.Size);
                }

                // Clearing first means ContainsImage can only be true because of the copy below.
                Clipboard.Clear();
                menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Copy diagram to clipboard").PerformClick();
                Assert.True(Clipboard.ContainsImage()); // Mono's X11 clipboard gives no image back in the same process
            }
            finally { form.Close(); }
        }

        [Fact]
        public void FileOpensInParaviewTextEditorAndVisualTool()
        {
            string log = Path.Combine(TestPaths.NewFolder(), "tools.log");
            // The stub tool writes to the file named by this variable. The finally block clears
            // the variable so no other test logs there.
            Environment.SetEnvironmentVariable("PARAVIEW_STUB_LOG", log);
            string tool = Path.Combine(TestPaths.Stubs, "ParaView", "paraview");
            // One stub path serves all three programs, so each of the three clicks adds a line to
            // the same log.
            Settings.Default.ParaviewPath = Settings.Default.TexteditorPath = Settings.Default.VisualToolPath = tool;
            var form = Start("fields", "field2d.vtr", out OutputControl output);
            try
            {
                Assert.True(output.createParaviewButton.Enabled); // a .vtr file
                foreach (string click in new[] { "createParaviewButton_Click", "CreateTextEditorButton_Click", "CreateVisualToolButton_Click" })
                    Ui.Call(output, click, output, EventArgs.Empty);
                // The tools start as separate processes, so the log is polled up to 50 times at
                // 100 ms each until it has three lines.
                for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllLines(log).Length == 3); i++) Ui.Pump(100);
                string quoted = "\"" + Path.Combine(Out, "fields", "field2d.vtr") + "\"";
                // Each launch must get the full file path in double quotes as its argument.
                Assert.Equal(new[] { quoted, quoted, quoted }, File.ReadAllLines(log));
            }
            finally { form.Close(); Environment.SetEnvironmentVariable("PARAVIEW_STUB_LOG", null); }
        }

        [Fact]
        public void PythonPostprocessingRunsTheChosenScriptOnTheSelectedFileAndShowsItsOutput()
        {
            var s = Settings.Default;
            s.ShowNonworkingFeatures = true;
            s.PythonShell = "python3";
            s.ParaviewPath = "";
            string script = Path.Combine(TestPaths.NewFolder(), "count lines.py");
            // The script prints the line count of its fifth argument and the stripped seventh
            // argument. The assertion below requires these to be the selected file and its folder
            // with a trailing slash: 4 lines for results.dat.
            File.WriteAllText(script, "import sys\nprint('%d lines in %s, folder %s' % (len(open(sys.argv[4]).readlines()), sys.argv[4], sys.argv[6].strip()))\n");
            var form = Start("sim1", "results.dat", out OutputControl output);
            try
            {
                string shown = null;
                Ui.Answer = f =>
                {
                    if (IsFileDialog(f)) return Ui.PickFile(f, script);
                    // Any dialog that is not a file dialog is taken to be the result message box,
                    // and its text is read from its msgbox_text field.
                    shown = Ui.Field<string>(f, "msgbox_text");
                    return DialogResult.OK;
                };
                Ui.Call(output, "CallPythonPostprocessButton_Click", output, EventArgs.Empty);
                string sim1 = Path.Combine(Out, "sim1");
                Assert.Contains("Output: " + Environment.NewLine + "4 lines in " + Path.Combine(sim1, "results.dat") + ", folder " + sim1 + "/" + Environment.NewLine, shown);
                Assert.DoesNotContain("Error:", shown);
                // After the run, the chosen script's folder is kept in PythonScriptDir.
                Assert.Equal(Path.GetDirectoryName(script), s.PythonScriptDir);
            }
            finally { form.Close(); }
        }
    }
}
