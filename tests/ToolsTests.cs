/*
 * Calls the Tools and Help menu handlers of evtalio's main window by reflection and checks the
 * files, dialogs and tabs they produce. Open loads a file into a new input tab the way File > Open
 * does. Before that it points AppDirectory at the built program folder, so the converter handlers
 * can find the converters beside it. Tests set Ui.Answer to pick save paths, tick list items or
 * answer nested questions, then reset it to Cancel in finally before closing the window. Results
 * are observed through written files, the current input tab and the shared Ui.Dialogs list.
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
    // The Tools and Help menus of evtalio's main window, called as the menu calls them.
    [Collection("Console")]
    public class ToolsTests
    {
        // evtalio's own folder: the build puts the converters into ../syntax_converters beside it
        static readonly string ProgramFolder = Path.Combine(TestPaths.Root, "002_evtalio", "src", "bin", "Debug") + Path.DirectorySeparatorChar;

        /// <summary>
        /// A small input in the sectioned $name ... $end_name syntax. The first test converts it
        /// into the braced global{ syntax.
        /// </summary>
        static readonly string[] GalraliaFile =
        {
            "$global-parameters",
            " lattice-temperature = 77.0d0",
            "$end_global-parameters",
            "$simulation-dimension",
            " dimension = 1",
            " orientation = 1 0 0",
            "$end_simulation-dimension",
            "$grid-specification",
            " x-grid-lines = 0d0 10d0",
            " x-nodes = 9",
            "$end_grid-specification",
        };

        // opens the file in a new input tab as File > Open does, with evtalio's folder as the program's folder
        static void Open(MainForm form, string file)
        {
            // Set on every open, because the converter lookup depends on this folder.
            Settings.Default.AppDirectory = ProgramFolder;
            var input = (InputControl)Ui.Call(form, "AddInputTab");
            input.editorcontrol.OpenFileUI(file);
            form.setInputTab(input);
            // Pumps messages so the new tab has finished loading before a menu handler reads it.
            Ui.Pump(300);
        }

        [Fact]
        public void Pelrerel3FileIsConvertedAndTheResultOpened()
        {
            string dir = TestPaths.NewFolder();
            string input = Path.Combine(dir, "qw.nn3");
            File.WriteAllLines(input, GalraliaFile);
            var form = Ui.StartMainForm();
            try
            {
                Open(form, input);
                // qw.nn3 converts to qw_teltetor.nn3 beside it, and the handler opens the result
                // as the current input tab.
                Ui.Call(form, "convertPelrerel3InputFileToPelrerelToolStripMenuItem_Click", form, EventArgs.Empty);
                var editor = form.getCurrentInputControl().editorcontrol;
                Assert.Equal(Path.Combine(dir, "qw_teltetor.nn3"), editor.FileName);
                Assert.Contains("global{", editor.richTextBox1.Text);

                // a file in another syntax is refused and the converter does not run
                Ui.Dialogs.Clear();
                // The current tab now holds the converted file, already braced. A second
                // conversion is refused and no qw_teltetor_teltetor.nn3 appears.
                Ui.Call(form, "convertPelrerel3InputFileToPelrerelToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Contains(Ui.Dialogs, d => d.Contains("Wrong input file format"));
                Assert.False(File.Exists(Path.Combine(dir, "qw_teltetor_teltetor.nn3")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void XmlFileIsConvertedToNegfAndTheResultOpened()
        {
            string dir = TestPaths.NewFolder();
            string input = Path.Combine(dir, "dev.xml");
            File.WriteAllText(input, "<pelrerel.NEGF><Simulation temperature=\"300\"><Steps>3</Steps></Simulation></pelrerel.NEGF>");
            var form = Ui.StartMainForm();
            try
            {
                Open(form, input);
                // dev.xml converts to dev.negf in the same folder. The temperature attribute
                // becomes a temperature = 300 line.
                Ui.Call(form, "ConvertXmlToNEGFMainMenu_Click", form, EventArgs.Empty);
                var editor = form.getCurrentInputControl().editorcontrol;
                Assert.Equal(Path.Combine(dir, "dev.negf"), editor.FileName);
                Assert.Contains("negf{", editor.richTextBox1.Text);
                Assert.Contains("temperature = 300", editor.richTextBox1.Text);

                // only *.xml files are converted
                Ui.Dialogs.Clear();
                // The current tab holds dev.negf now, which is not a .xml file.
                Ui.Call(form, "ConvertXmlToNEGFMainMenu_Click", form, EventArgs.Empty);
                Assert.Contains(Ui.Dialogs, d => d.Contains("Wrong input file format"));

                // a failed conversion (the converter can't read the file) opens no tab
                string broken = Path.Combine(dir, "broken.xml");
                // Unclosed elements leave the converter unable to read the file.
                File.WriteAllText(broken, "<pelrerel.NEGF><Simulation>");
                Open(form, broken);
                var tabs = Ui.Field<TabControl>(form, "InputTabs");
                int count = tabs.TabCount;
                Ui.Call(form, "ConvertXmlToNEGFMainMenu_Click", form, EventArgs.Empty);
                // An unchanged tab count and the broken file still being current show that the
                // failed conversion opened nothing.
                Assert.Equal(count, tabs.TabCount);
                Assert.Equal(broken, form.getCurrentInputControl().editorcontrol.FileName);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void CleanUpDeletesOnlyThePickedSimulationFolder()
        {
            string output = TestPaths.NewFolder();
            foreach (string name in new[] { "sim_a", "sim_b" })
            {
                Directory.CreateDirectory(Path.Combine(output, name));
                File.WriteAllText(Path.Combine(output, name, "results.dat"), "1 2");
            }
            var form = Ui.StartMainForm();
            try
            {
                Settings.Default.SimOutput = output;
                bool picked = false;
                int listed = 0, left = 0;
                // Handles the clean-up dialog once: it ticks sim_a and presses Delete selected,
                // which opens a confirmation while this callback is still running. Every other
                // dialog gets OK.
                Ui.Answer = f =>
                {
                    if (f is CleanUpFolderForm && !picked)
                    {
                        picked = true;
                        var list = Ui.All(f).OfType<CheckedListBox>().Single();
                        listed = list.Items.Count;
                        list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("sim_a")), true);
                        // the question "Delete 1 simulation folder(s)?" comes while this answer runs: a timer of its own says OK
                        var ok = new Timer { Interval = 100 };
                        ok.Tick += (s, e) =>
                        {
                            // The question is any visible modal form other than the clean-up
                            // dialog. Until it appears, each tick returns and the timer keeps
                            // running.
                            var question = Application.OpenForms.Cast<Form>().FirstOrDefault(q => q != f && q.Modal && q.Visible);
                            if (question == null) return;
                            ok.Stop();
                            Ui.Dialogs.Add(question.GetType().Name + ": " + question.Text);
                            // Setting DialogResult and closing ends the question's modal loop, so
                            // PerformClick can return.
                            question.DialogResult = DialogResult.OK;
                            question.Close();
                        };
                        ok.Start();
                        Ui.All(f).OfType<Button>().Single(b => b.Text == "Delete selected").PerformClick();
                        // Runs only after PerformClick returns, which is after the question was
                        // answered.
                        ok.Dispose();
                        // Read after the deletion. Two entries shrink to one.
                        left = list.Items.Count;
                    }
                    return DialogResult.OK;
                };
                Ui.Call(form, "cleanUpFolderMainMenu_Click", form, EventArgs.Empty);
                Assert.Equal(2, listed);
                Assert.Equal(1, left);
                Assert.False(Directory.Exists(Path.Combine(output, "sim_a")));
                Assert.True(File.Exists(Path.Combine(output, "sim_b", "results.dat")));
            }
            finally { Ui.Answer = f => DialogResult.Cancel; form.Close(); }
        }

        [Fact]
        public void PelrerelpyConfigHasASectionPerSetSimulator()
        {
            string file = Path.Combine(TestPaths.NewFolder(), "my.pelrerelpy-config");
            var form = Ui.StartMainForm();
            try
            {
                // TELTETOR and MSB get executables while galralia and NEGF stay empty, so only two
                // sections are expected.
                Settings.Default.TELTETORExeWin = "/opt/teltetor";
                Settings.Default.LicenseFilennp = "/opt/teltetor.lic";
                Settings.Default.DatabaseFile_teltetor = "/opt/database_teltetor.in";
                Settings.Default.NN3ExeWin = "";
                Settings.Default.MSBExecutable = "/opt/msb";
                Settings.Default.NegfDefaultExe = "";
                Settings.Default.SimOutput = "/tmp/simout";
                Settings.Default.MaxThreadsPerSim = 4;
                // Ui.PickFile answers the save dialog with this path.
                Ui.Answer = f => Ui.PickFile(f, file);
                Ui.Call(form, "GenNNpyConfigMainMenu_Click", form, EventArgs.Empty);
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(new[] { "[pelrerel++]", "[pelrerel.MSB]" }, lines.Where(l => l.StartsWith("[")));
                // exe, license and database come from the TELTETOR settings. outputdirectory and
                // threads come from SimOutput and MaxThreadsPerSim.
                int teltetor = Array.IndexOf(lines, "[pelrerel++]");
                Assert.Equal(new[] { "exe = /opt/teltetor", "license = /opt/teltetor.lic", "database = /opt/database_teltetor.in",
                    "outputdirectory = /tmp/simout", "threads = 4" }, lines.Skip(teltetor + 1).Take(5));
                Assert.Contains("exe = /opt/msb", lines);
            }
            finally { Ui.Answer = f => DialogResult.Cancel; form.Close(); }
        }

        [Fact]
        public void TroubleshootingSnapshotReportsPathsSystemAndLicences()
        {
            string file = Path.Combine(TestPaths.NewFolder(), "snapshot.txt");
            Settings.Default.LocalProcessorInfo = Settings.Default.LocalPcInfo = "";   // read again as the main window starts
            var form = Ui.StartMainForm();
            try
            {
                Settings.Default.SimOutput = "/tmp/simout";
                Settings.Default.TELTETORExeWin = "/opt/teltetor";
                Settings.Default.LicenseFilennp = "/opt/teltetor.lic";
                Settings.Default.NN3ExeWin = "";
                Settings.Default.MSBExecutable = "";
                Settings.Default.NegfDefaultExe = "";
                Ui.Answer = f => Ui.PickFile(f, file);
                // The handler name is used exactly as the form declares it.
                Ui.Call(form, "SytemSnapshotDropDownMenu_Click", form, EventArgs.Empty);
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("Info about application and system environment", lines[0]);
                Assert.Contains("Output folder: /tmp/simout", lines);
                Assert.Contains("Operating system: Linux", lines);
                // the system information is read under Mono too
                Assert.Matches(@"^Processor: \S", lines.Single(l => l.StartsWith("Processor: ")));
                // The RAM figure must be a whole number of gigabytes, at least 1, printed after
                // the machine name.
                Assert.Matches(@"^PC, RAM: " + Environment.MachineName + @", [1-9]\d* GB$", lines.Single(l => l.StartsWith("PC, RAM: ")));
                Assert.Contains("Processor Counts (Cores): " + Environment.ProcessorCount, lines);
                // The licence line directly follows the TELTETOR line.
                Assert.Equal(new[] { "teltetor: /opt/teltetor", "License: /opt/teltetor.lic" },
                    lines.SkipWhile(l => !l.StartsWith("teltetor: ")).Take(2));
                // Empty executable settings leave out their products' lines.
                Assert.DoesNotContain(lines, l => l.StartsWith("galralia: ") || l.StartsWith("MSB: ") || l.StartsWith("NEGF: "));
            }
            finally { Ui.Answer = f => DialogResult.Cancel; form.Close(); }
        }

        [Fact]
        public void HelpLinksReachTheBrowserAndAboutShowsTheVersion()
        {
            string log = Path.Combine(TestPaths.NewFolder(), "browser.log");
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the stubs Browser folder first on PATH makes a browser launch find that
            // program. It writes the URL it gets into the file named by BROWSER_STUB_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(TestPaths.Stubs, "Browser") + ":" + path);
            Environment.SetEnvironmentVariable("BROWSER_STUB_LOG", log);
            var form = Ui.StartMainForm();
            try
            {
                Settings.Default.NNSearch = "http://127.0.0.1:8080/search/";
                Ui.Dialogs.Clear();
                // The handler opens the NNSearch address and must raise no dialog.
                Ui.Call(form, "toolStripMenuItem18_Click", form, EventArgs.Empty);
                // The browser runs as a separate process, so the test waits up to 50 rounds of
                // Ui.Pump(100) for its log to appear.
                for (int i = 0; i < 50 && !File.Exists(log); i++) Ui.Pump(100);
                Assert.Equal(new[] { "http://127.0.0.1:8080/search/" }, File.ReadAllLines(log));
                Assert.Empty(Ui.Dialogs);

                Ui.Call(form, "aboutEvtalioToolStripMenuItem_Click", form, EventArgs.Empty);
                // The About box is recorded as type name, caption and control texts. The version
                // shown is the first three parts of the assembly version.
                Assert.Equal("AboutBox1: About evtalio: evtalio Version " + typeof(MainForm).Assembly.GetName().Version.ToString(3) + " OK", Ui.Dialogs.Single());
            }
            finally
            {
                // Restores the saved PATH so later tests see the original search path.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("BROWSER_STUB_LOG", null);
                form.Close();
            }
        }
    }
}
