/*
 * Tests for the template features: new input files copied from example templates, the Template tab
 * writing values back, Template (Beta) sweeps, and TemplateFile reading and saving text and XML
 * templates. Each UI test starts an empty main form with Ui.StartEmpty and closes it in a finally
 * block through Close. Handlers are called by name through Ui.Call, and private controls are read
 * with Ui.Field. Ui.Answer decides how each dialog returns, and messages shown to the user are
 * collected in Ui.Dialogs. The small helpers open files, fill sweep boxes and pick radio buttons
 * so each test reads as a sequence of user actions.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evtalio;
using evtalio.Properties;
using Xunit;

namespace SuiteTests
{
    // Templates: a new input file from an example template (File menu), the Template tab, the Template (Beta)
    // sweeps, and the template file rules they rest on (TemplateFile, text and XML formats).
    [Collection("Console")]
    public class TemplateTests
    {
        /// <summary>
        /// Shared text template. The first line carries a unit, a range with From and Step but no
        /// To, and the highlight marker. The second has a list of values, the hide marker and the
        /// Fortran-style float 2.5d1, which the tests expect back as 2.5E1. The fourth line has its
        /// '=' only after the '#', and the tests expect it not to be read as a variable.
        /// </summary>
        const string Teltetor =
            "$temp = 300            # (DisplayUnit:K) (RangeOfValues: From=100, Step=50) lattice temperature (HighlightInUserInterface)\n" +
            "$width = 2.5d1         # (ListOfValues: 10 (thin), 25) width (DoNotShowInUserInterface)\n" +
            "$name = \"GaAs\"\n" +
            "$flag # = 1\n" +
            "global{ temperature = $temp }\n";


        // Closes the main window without saving edits and leaves the default answer for the next test.
        static void Close(MainForm form)
        {
            Ui.Answer = f => DialogResult.No;
            form.Close();
            Ui.Answer = f => DialogResult.Cancel;
        }

        /// <summary>
        /// Adds a new input tab and makes it the current one before loading the file, so the
        /// template tab and tree read their variables from this file.
        /// </summary>
        static InputControl Open(MainForm form, string path)
        {
            var input = (InputControl)Ui.Call(form, "AddInputTab");
            form.setInputTab(input);
            input.OpenbyName(path);
            return input;
        }

        /// <summary>
        /// The version is taken from the file's own text, so this one helper reads the teltetor,
        /// galralia and XML templates used below.
        /// </summary>
        static TemplateFile Read(string path) => new TemplateFile(path, TheExecutorBase.GetPelrerelVersion(File.ReadAllText(path)));

        /// <summary>
        /// Reads a private control of the template tree by its field name.
        /// </summary>
        static T Get<T>(TreeTemplate t, string name) => Ui.Field<T>(t, name);

        // Selects a sweep as a click does (under Mono the tree selects before the MouseDown handler runs) and fills
        // its boxes: a range when from is given, else a list of values.
        static void Define(TreeTemplate t, TreeNode node, string name, string variable, string from, string to, string steps)
        {
            var tree = Get<TreeView>(t, "treeView1");
            node.EnsureVisible();
            tree.SelectedNode = node;
            // The click point lies 2 pixels inside the node's bounds, so the handler's hit test
            // lands on the node that was just selected.
            Ui.Call(t, "TreeView1_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            // The radio button is set before the boxes are filled. It decides whether the steps
            // box holds a step size or a comma-separated list.
            Get<RadioButton>(t, from == null ? "listofvaluesRadioB" : "rangevaluesRadioB").Checked = true;
            Get<TextBox>(t, "sweepNameBox").Text = name;
            // The item must match an entry of the variable box exactly, which is the variable name
            // without its '$'.
            Get<ComboBox>(t, "variableBox").SelectedItem = variable;
            if (from != null)
            {
                Get<TextBox>(t, "fromBox").Text = from;
                Get<TextBox>(t, "toBox").Text = to;
            }
            Get<TextBox>(t, "stepsBox").Text = steps;
        }

        [Fact]
        public void NewInputFileFromTemplateCopiesTheTemplateTheDialogChose()
        {
            string templates = Path.Combine(TestPaths.Stubs, "Simulator", "examples", "Templates");
            string folder = TestPaths.NewFolder();
            var form = Ui.StartEmpty();
            try
            {
                // All three solver executables point at the stub simulator, so the executable
                // check passes and only the template lookup is tested.
                Settings.Default.TELTETORExeWin = Settings.Default.NN3ExeWin = Settings.Default.NegfDefaultExe = TestPaths.Simulator;
                foreach (var (solver, ending) in new[] { ("pelrerel++", "_teltetor.in"), ("pelrerel³", "_galralia.in"), ("pelrerel.NEGF", ".negf") })
                    foreach (var (crystal, zbwz) in new[] { ("zincblende", "zb"), ("wurtzite", "wz") })
                        foreach (string dim in new[] { "1D", "2D", "3D" })
                        {
                            // Expected source, for example new_input_wz_2D_galralia.in for
                            // pelrerel³, wurtzite, 2D. The copy for that case is pelrerel3wz2D.in
                            // in the fresh folder.
                            string template = Path.Combine(templates, "new_input_" + zbwz + "_" + dim + ending);
                            string copy = Path.Combine(folder, solver.Replace("³", "3") + zbwz + dim + ".in");
                            // Messages are cleared for each of the 18 combinations, so a failure
                            // message belongs to this case only.
                            Ui.Dialogs.Clear();
                            // The chooser dialog gets its three groups picked. The save dialog
                            // with this exact title gets the copy's path, and every other dialog
                            // gets OK.
                            Ui.Answer = f =>
                            {
                                if (f is UserCreateTemplateInput d)
                                {
                                    Pick(d.inputFileTypeGB, solver);
                                    Pick(d.crystalStructureGB, crystal);
                                    return Pick(d.dimensionalityGP, dim);
                                }
                                return f.Text == "Save your copy of the template input file" ? Ui.PickFile(f, copy) : DialogResult.OK;
                            };
                            Ui.Call(form, "OpenTemplateMainMenu_Click", form, EventArgs.Empty);
                            // Only 1D templates are expected for pelrerel.NEGF. The other
                            // dimensions must report the missing template and skip the copy
                            // checks.
                            if (solver == "pelrerel.NEGF" && dim != "1D")
                            {
                                Assert.Contains(Ui.Dialogs, m => m.Contains("Could not find template file"));
                                continue;
                            }
                            Assert.True(File.Exists(template), template);
                            Assert.Equal(File.ReadAllText(template), File.ReadAllText(copy));
                            // The copy, not the example template, must be the file open in the
                            // current editor.
                            Assert.Equal(copy, form.getCurrentInputControl().editorcontrol.FileName);
                        }

                // The pelrerel³ executable now points at a file that does not exist. Only the file
                // type is picked, and the missing executable must be reported.
                Settings.Default.NN3ExeWin = Path.Combine(folder, "missing.exe");
                Ui.Dialogs.Clear();
                Ui.Answer = f => f is UserCreateTemplateInput d ? Pick(d.inputFileTypeGB, "pelrerel³") : DialogResult.OK;
                Ui.Call(form, "OpenTemplateMainMenu_Click", form, EventArgs.Empty);
                Assert.Contains(Ui.Dialogs, m => m.Contains("Could not find executable"));
            }
            finally { Close(form); }
        }

        /// <summary>
        /// Checks the radio button whose text matches exactly. First throws if none does, failing
        /// the test. It returns OK so it can end an Answer callback.
        /// </summary>
        static DialogResult Pick(GroupBox box, string text)
        {
            box.Controls.OfType<RadioButton>().First(r => r.Text == text).Checked = true;
            return DialogResult.OK;
        }

        [Fact]
        public void TemplateTabWritesAChangedValueBackIntoTheInputFile()
        {
            string path = TestPaths.Write("qw.in", Teltetor);
            var form = Ui.StartEmpty();
            try
            {
                var input = Open(form, path);
                var tab = Ui.Field<TemplateControl>(form, "templateControl1");
                var grid = Ui.Field<DataGridView>(tab, "variablesDataGridView");
                // Width is hidden by DoNotShowInUserInterface and flag is not a variable, so only
                // temp and name get rows.
                Assert.Equal(new[] { "temp", "name" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["VariableColumn"].Value));
                // The range has no To, so the grid shows '?' in its place.
                Assert.Equal("from 100 to ? step 50", grid.Rows[0].Cells["ValuesColumn"].Value);

                grid.Rows[0].Cells["ValueColumn"].Value = "350";
                Ui.Call(tab, "WriteBackButton_Click", tab, EventArgs.Empty);
                // Only temp's value changes. Width is rewritten in its normalized form 2.5E1.
                string expected = Teltetor.Replace("$temp = 300 ", "$temp = 350 ").Replace("2.5d1", "2.5E1");
                // Line endings and a trailing space after "GaAs" are normalized before comparing.
                Assert.Equal(expected, File.ReadAllText(path).Replace("\r\n", "\n").Replace("\"GaAs\" \n", "\"GaAs\"\n"));
                // The open editor is reloaded with the written value.
                Assert.Contains("$temp = 350 ", input.editorcontrol.richTextBox1.Text);
                Assert.Equal("350", grid.Rows[0].Cells["ValueColumn"].Value);

                // Unsaved edits in the editor are not overwritten: the user is told to save first.
                input.editorcontrol.richTextBox1.Select(input.editorcontrol.richTextBox1.TextLength, 0);
                // Appending text makes the editor content unsaved, so the next write-back must be
                // refused.
                input.editorcontrol.richTextBox1.SelectedText = "# edited\n";
                grid.Rows[0].Cells["ValueColumn"].Value = "400";
                Ui.Call(tab, "WriteBackButton_Click", tab, EventArgs.Empty);
                Assert.Contains(Ui.Dialogs, m => m.Contains("Write template values"));
                // The file still holds the earlier value 350.
                Assert.Contains("$temp = 350 ", File.ReadAllText(path));
            }
            finally { Close(form); }
        }

        [Fact]
        public void SweepOfTwoVariablesCreatesOneFilePerCombinationAndItsBatchLines()
        {
            string path = TestPaths.Write("tmpl.in", Teltetor);
            // A unique sweep name lets the finally block find and delete the folders this test
            // creates under the temp path.
            string sweep = "sweep" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var form = Ui.StartEmpty();
            try
            {
                Open(form, path);
                var t = Ui.Field<TreeTemplate>(form, "treetemplate1");
                Ui.Field<TabControl>(form, "tabControl1").SelectedTab = (TabPage)t.Parent;
                // Selects the Template tab and pumps messages so the tree loads the current input
                // file before it is used.
                Ui.Pump(200);
                // Importing takes the file open in the editor as the template.
                Ui.Call(t, "ImportEditButton_Click", t, EventArgs.Empty);
                Assert.Equal(path, Get<TextBox>(t, "templatePath").Text);

                var tree = Get<TreeView>(t, "treeView1");
                // Range 300 to 400 with step 100 gives the two values 300 and 400.
                Define(t, tree.Nodes[0], sweep, "temp", "300", "400", "100");
                Ui.Call(t, "AddNodeButton_Click", t, EventArgs.Empty);
                // The new node is added under the selected one, so the tree still has a single
                // root.
                Assert.Single(tree.Nodes);
                // A child sweep over a list: each temp value is combined with InAs and GaN.
                Define(t, tree.Nodes[0].Nodes[0], "n", "name", null, null, "InAs, GaN");
                Ui.Dialogs.Clear();
                Ui.Call(t, "CreateInputFiles_Click", t, EventArgs.Empty);

                Assert.Empty(Ui.Dialogs);
                // 2 temps × 2 names = 4 files.
                Assert.Equal("4 input files created.", Get<Label>(t, "resultLabel").Text);
                var batch = Ui.Field<RunControl>(form, "runControl1").batchListControl1;
                Assert.Equal(4, batch.Count);
                int line = 0;
                // Batch lines follow the nesting order: the outer sweep's value is the slower one.
                foreach (string temp in new[] { "300", "400" })
                    foreach (string name in new[] { "InAs", "GaN" })
                    {
                        // Each nesting level gets a folder named sweep_variable_value, for example
                        // sweepXXXX_temp_300/n_name_InAs.
                        string sub = Path.Combine(sweep + "_temp_" + temp, "n_name_" + name);
                        string file = Path.Combine(Path.GetTempPath(), sub, "tmpl_temp_" + temp + "_name_" + name + ".in");
                        var values = Read(file);
                        Assert.Equal(new[] { temp, "2.5E1", name }, values.Value);
                        // Batch paths are compared after turning backslashes into '/' and
                        // resolving both to full paths.
                        Assert.Equal(Path.GetFullPath(file), Path.GetFullPath(batch[line].LongFilename.Replace('\\', '/')));
                        Assert.True(batch[line].IsFromSweep);
                        Assert.Equal("/" + sub, batch[line].PathFromSweep.Replace('\\', '/'));
                        line++;
                    }
            }
            finally
            {
                Close(form);
                foreach (string dir in Directory.GetDirectories(Path.GetTempPath(), sweep + "*"))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SweepFoldersIndexValuesAndStartEachSweepFromTheTemplate()
        {
            string path = TestPaths.Write("tmpl.in", "$alloy = 0.3   # alloy\n$n = 5\nglobal{ }\n");
            string dest = TestPaths.NewFolder();
            var form = Ui.StartEmpty();
            try
            {
                var t = Ui.Field<TreeTemplate>(form, "treetemplate1");
                Ui.Field<TabControl>(form, "tabControl1").SelectedTab = (TabPage)t.Parent;
                Ui.Pump(200);
                // The template is loaded by typing its path and reloading, not by importing from
                // the editor.
                Get<TextBox>(t, "templatePath").Text = path;
                Ui.Call(t, "ReloadButton_Click", t, EventArgs.Empty);
                Get<RadioButton>(t, "saveRealPathRadioB").Checked = true;
                Get<TextBox>(t, "destFolderTextBox").Text = dest;
                Get<CheckBox>(t, "incglobalindexCheckBox").Checked = true;
                Get<CheckBox>(t, "newFolderForSweepCheckBox").Checked = true;

                var tree = Get<TreeView>(t, "treeView1");
                // A falling range (the step's sign follows From and To), then a second sweep beside it whose
                // list has a blank entry.
                Define(t, tree.Nodes[0], "A", "alloy", "0.3", "0.1", "0.1");
                // A click on empty space near the tree's bottom-left corner clears the selection.
                // The next added node becomes a second root instead of a child.
                Ui.Call(t, "TreeView1_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, 5, tree.Height - 5, 0));
                Assert.Null(tree.SelectedNode);
                Ui.Call(t, "AddNodeButton_Click", t, EventArgs.Empty);
                // The blank entry in the list is skipped, so sweep B gives two files.
                Define(t, tree.Nodes[1], "B", "n", null, null, "1, ,2");
                Ui.Dialogs.Clear();
                Ui.Call(t, "CreateInputFiles_Click", t, EventArgs.Empty);

                Assert.Empty(Ui.Dialogs);
                // Relative paths, sorted so the comparison does not depend on file system order.
                var files = Directory.GetFiles(dest, "*", SearchOption.AllDirectories).Select(f => f.Substring(dest.Length + 1)).OrderBy(f => f);
                // With the global index and a folder per sweep, each value folder starts with its
                // running index. Float values are written as 3.0E-1.
                Assert.Equal(new[] {
                    "A/0_alloy_3.0E-1/tmpl_alloy_3.0E-1.in", "A/1_alloy_2.0E-1/tmpl_alloy_2.0E-1.in", "A/2_alloy_1.0E-1/tmpl_alloy_1.0E-1.in",
                    "B/0_n_1/tmpl_n_1.in", "B/1_n_2/tmpl_n_2.in" }, files);
                // In sweep A, n keeps the template's 5.
                Assert.Equal(new[] { "3.0E-1", "5" }, Read(Path.Combine(dest, "A/0_alloy_3.0E-1/tmpl_alloy_3.0E-1.in")).Value);
                // Sweep B starts from the template: alloy is 0.3 again, not A's last value 0.1.
                Assert.Equal(new[] { "0.3", "2" }, Read(Path.Combine(dest, "B/1_n_2/tmpl_n_2.in")).Value);
                // No batch lines are added in this run, unlike the previous test.
                Assert.Equal(0, Ui.Field<RunControl>(form, "runControl1").batchListControl1.Count);

                // a template that can't be read creates nothing
                Get<TextBox>(t, "templatePath").Text = TestPaths.Write("bad.xml", "<pelrerel.NEGF>\n<Constants>\n");
                Ui.Call(t, "ReloadButton_Click", t, EventArgs.Empty);
                Ui.Call(t, "CreateInputFiles_Click", t, EventArgs.Empty);
                Assert.Contains(Ui.Dialogs, m => m.Contains("Cannot create input file(s)"));
            }
            finally { Close(form); }
        }

        [Fact]
        public void TextTemplateReadsVariablesTheirTypesAndMarkers()
        {
            var t = Read(TestPaths.Write("t.in", Teltetor));
            // The "$flag # = 1" line gives no variable.
            Assert.Equal(new[] { "temp", "width", "name" }, t.Variable);
            // Types follow the literals: 300 is an integer, 2.5d1 a float, and the quoted text a
            // string.
            Assert.Equal(new[] { InputFileValueType.Integer, InputFileValueType.Float, InputFileValueType.String }, t.ValueType.ToArray());
            // A string value keeps its quotes.
            Assert.Equal(new[] { "300", "2.5E1", "\"GaAs\"" }, t.Value);
            Assert.Equal(new[] { "K", "", "" }, t.Unit);
            Assert.Equal(new[] { true, false, true }, t.ShowInUI);
            Assert.Equal(2, t.VisibleVariableCount);
            Assert.Equal(new[] { true, false, false }, t.HighlightInUI);
            // The list text is kept as written, labels in parentheses included.
            Assert.Equal(new[] { "", "10 (thin), 25", "" }, t.DefaultListOfValues);
            var range = t.DefaultRangeOfValues[0];
            // A missing To reads as '?', but the range still counts as defined.
            Assert.Equal(("100", "?", "50", true), (range.from, range.to, range.step, range.isdefined));
            Assert.False(t.DefaultRangeOfValues[1].isdefined);
            // The description is the comment text left after the markers are removed, trimmed
            // here. A line without a comment gives "".
            Assert.Equal(new[] { "lattice temperature", "width", "" }, t.Description.Select(d => d.Trim()));
            // Definition lines are zero-based line numbers in the file.
            Assert.Equal(new[] { 0, 1, 2 }, t.DefinitionLine);
            Assert.Equal(1, t.VariableIndex("width"));
            // Lookup is case-sensitive and returns -1 for an unknown name.
            Assert.Equal(-1, t.VariableIndex("Width"));

            // pelrerel³ (galralia) files define variables with '%' only: their '$' lines are sections.
            var g = Read(TestPaths.Write("g.in", "%t = 300 ! (DisplayUnit:K)\n$x = 1\n$end_simulation-dimension\n"));
            Assert.Equal(new[] { "t" }, g.Variable);
            Assert.Equal(new[] { "K" }, g.Unit);
        }

        [Fact]
        public void TextTemplateSavesNewValuesAndKeepsTheCommentsInPlace()
        {
            string path = TestPaths.Write("t.in", Teltetor);
            var t = Read(path);
            // A string value is assigned with its quotes.
            t.Value[0] = "1000";
            t.Value[2] = "\"InAs\"";
            string saved = Path.Combine(Path.GetDirectoryName(path), "saved.in");
            t.Save(saved);
            string[] lines = File.ReadAllLines(saved);
            string[] old = Teltetor.Split('\n');
            // "1000" is one character longer than "300", so one padding space is dropped and the
            // '#' stays in its column.
            Assert.Equal("$temp = 1000           # (DisplayUnit:K)", lines[0].Substring(0, 40));
            Assert.Equal(old[0].IndexOf('#'), lines[0].IndexOf('#'));
            Assert.Equal(old[1].Replace("2.5d1", "2.5E1"), lines[1]);
            // The name line may carry trailing padding, so it is trimmed before comparing.
            Assert.Equal("$name = \"InAs\"", lines[2].TrimEnd());
            // The non-variable lines are copied unchanged.
            Assert.Equal(old.Skip(3).Take(2), lines.Skip(3));
            // Saving to another path leaves the source template untouched.
            Assert.Equal(Teltetor, File.ReadAllText(path));
        }

        [Fact]
        public void XmlTemplateReadsConstantsAndSavesTheirValues()
        {
            // plain has no '$', and $empty has an empty value. Neither becomes a variable. The
            // Comment attribute gives the description and the Unit attribute gives the unit.
            string path = TestPaths.Write("t.xml",
                "<pelrerel.NEGF>\n  <Constants>\n    <Variables>\n" +
                "      <Constant><Name Comment=\"well width\">$w</Name><Value Unit=\"nm\">5</Value><RangeOfValues From=\"3\" To=\"8\" /><HighlightInUserInterface /></Constant>\n" +
                "      <Constant><Name>$hidden</Name><Value>1</Value><DoNotShowInUserInterface /></Constant>\n" +
                "      <Constant><Name>plain</Name><Value>2</Value></Constant>\n" +
                "      <Constant><Name>$empty</Name><Value></Value></Constant>\n" +
                "      <Constant><Name>$x</Name><Value>0.1</Value><ListOfValues>0.1, 0.2</ListOfValues></Constant>\n" +
                "    </Variables>\n  </Constants>\n  <Layer>$w</Layer>\n</pelrerel.NEGF>\n");
            var t = Read(path);
            Assert.Equal(new[] { "w", "hidden", "x" }, t.Variable);
            Assert.Equal(new[] { "5", "1", "0.1" }, t.Value);
            Assert.Equal(new[] { "nm", "", "" }, t.Unit);
            Assert.Equal(new[] { "well width", "", "" }, t.Description);
            Assert.Equal(new[] { true, false, true }, t.ShowInUI);
            Assert.Equal(new[] { true, false, false }, t.HighlightInUI);
            Assert.Equal(new[] { "", "", "0.1, 0.2" }, t.DefaultListOfValues);
            var range = t.DefaultRangeOfValues[0];
            // The range has no Step, which reads as '?'.
            Assert.Equal(("3", "8", "?", true), (range.from, range.to, range.step, range.isdefined));

            t.Value[0] = "6";
            string saved = Path.Combine(Path.GetDirectoryName(path), "saved.xml");
            t.Save(saved);
            var again = Read(saved);
            Assert.Equal(new[] { "6", "1", "0.1" }, again.Value);
            Assert.Equal(new[] { "nm", "", "" }, again.Unit);
            // Only the constant's value is saved. The $w reference in the Layer element stays as
            // written.
            Assert.Contains("<Layer>$w</Layer>", File.ReadAllText(saved));
        }
    }
}
