/*
 * Drives the main window's Run menu and Simulation tab by calling its handlers by name through
 * Ui.Call, then checks batch line statuses, log files, output folders and message-box texts. Input
 * files go into the batch list and run against a simulator executable chosen in the settings.
 * Every test calls Start first, which reuses the one window held by the Window fixture, empties
 * the batch list and rewrites the settings. Every test ends in Close, which stops what still runs
 * and waits until every executor is idle before the next test starts. Message boxes are answered
 * by the delegate that Answer installs, which also records each box's text into messages. Tests
 * that need other simulator behaviour write a shell script and pass its path to Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using evtalio;
using evtalio.Properties;
using Xunit;

namespace SuiteTests
{
    // The Simulation tab and the Run menu: the batch list and local runs, against the simulator stand-in
    // (stubs/Simulator/bin/simulator) named as every simulator's executable.
    [Collection("Console")]
    public class RunTests : IClassFixture<RunTests.Window>
    {
        // One main window serves all these tests (each window holds about ten inotify instances, of which
        // a user may have 128): the fixture closes it after the last test.
        public class Window : IDisposable
        {
            /// <summary>
            /// Null until the first Start creates the window; every later test reuses the same
            /// form, and Dispose handles the null case.
            /// </summary>
            public MainForm Form;

            public void Dispose()
            {
                // OK is answered while closing, so any box the form shows on close goes ahead;
                // Cancel is put back afterwards so nothing later confirms by default.
                Ui.Answer = f => DialogResult.OK;
                Form?.Close();
                Ui.Answer = f => DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The one fixture instance xUnit hands to every test of this class.
        /// </summary>
        readonly Window window;

        public RunTests(Window window) { this.window = window; }

        /// <summary>
        /// The theory at the end shows these texts are detected as the teltetor and custom types,
        /// so a file made of either gets that product's command line.
        /// </summary>
        const string Teltetor = "global{\n}\n", Custom = "custom-executable-input\n";
        /// <summary>
        /// Appended after Teltetor or Custom; with the 0.05 s step time set in Start, 400 steps
        /// take about 20 s, far longer than any test waits.
        /// </summary>
        const string Long = "SIMULATION_STEPS = 400\n";   // 400 steps x 0.05 s: runs until stopped

        /// <summary>
        /// The shared window, copied here by Start so each test's helpers can reach it.
        /// </summary>
        MainForm form;
        // the texts of the message boxes shown since Start (Mono's message box keeps its text in a field)
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// The Simulation tab's control; the batch list, the executors and the log box all hang off
        /// it.
        /// </summary>
        RunControl run;
        BatchListControl list;
        /// <summary>
        /// The fresh output folder for this test, so folder checks such as a, a(1) count only this
        /// test's runs.
        /// </summary>
        string output;

        // Starts evtalio as Program.Main does (once), empties the batch list and points the settings at the
        // stand-in, an existing licence file and a fresh output folder.
        void Start(string exe = null)
        {
            Settings.Default.FirstProgramStart = false;
            Settings.Default.EditorFileName = "";
            // Until a test chooses otherwise, every box shown while the window starts or a run
            // proceeds is declined.
            Answer(DialogResult.Cancel);
            // Only the first Start creates the form; later calls keep the existing window.
            form = window.Form = window.Form ?? Ui.StartMainForm();
            run = Ui.Field<RunControl>(form, "runControl1");
            list = run.batchListControl1;
            // Lines left by the previous test are removed, and the recorded messages are cleared
            // with them.
            list.ClearAll();
            messages.Clear();
            // Set in this process's environment, which simulators started afterwards inherit.
            Environment.SetEnvironmentVariable("SIMULATOR_STUB_SLEEP", "0.05");
            exe = exe ?? TestPaths.Simulator;
            // The licence lives in its own new folder; its content does not make it valid, as the
            // "No license or invalid license" checks show.
            string licence = Path.Combine(TestPaths.NewFolder(), "licence.lic");
            File.WriteAllText(licence, "licence");
            output = TestPaths.NewFolder();
            var s = Settings.Default;
            // Every product's executable is the same program, so whatever type a line is detected
            // as, exe runs it.
            s.TELTETORExeWin = s.NN3ExeWin = s.MSBExecutable = s.NegfDefaultExe = s.NegfPPExeWin = s.CustomExecutable = exe;
            // The rulesim script finds its input among its arguments, so this command line must
            // hand the input file to the custom executable.
            s.CustomAdditionalCommandLine = "$INPUTFILE";
            s.LicenseFilenn3 = s.LicenseFilennp = s.LicenseFileMSB = s.LicenseFileNEGF = licence;
            s.DatabaseFile_MSB = Path.Combine(TestPaths.Stubs, "Simulator", "database", "Materials.xml");
            s.UsePPVrsnOfNegfExe = true;
            s.SimOutput = output;
            s.SimTimerIntervalLocal = 100;
            // Two executors by default, so two lines run at once while a third waits; tests that
            // need strict order set this to 1.
            s.MaxSimThreads = 2;
            // Settings.Default is shared by all tests, so every option a test may switch on is
            // reset here.
            s.IncludeDateInOutputFolderName = s.OverwriteSimulationOutput = s.CleanOverwriteSimOut = false;
            s.AutoCancelAfterTime = s.UseTeltetorForMSB = s.AutoRunSimuEnabled = false;
        }

        /// <summary>
        /// Replaces the answer delegate. Each box shown is recorded as its title, a colon, then the
        /// values of the string fields of the box's own type joined by spaces, so Contains checks
        /// on messages match its text. The given result is then returned.
        /// </summary>
        void Answer(DialogResult result)
        {
            Ui.Answer = f =>
            {
                messages.Add(f.Text + ": " + string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                return result;
            };
        }

        /// <summary>
        /// Clicks a menu item by invoking its handler with the form as sender and empty event
        /// arguments.
        /// </summary>
        void Menu(string handler) => Ui.Call(form, handler, form, EventArgs.Empty);

        /// <summary>
        /// Adds files straight into the batch list without the file dialog.
        /// </summary>
        void Add(params string[] files) => run.AddFiles(files);

        /// <summary>
        /// Done, Error and Canceled are final; any other status counts as unfinished.
        /// </summary>
        bool Ended(int line) => new[] { BatchLineStatus.Done, BatchLineStatus.Error, BatchLineStatus.Canceled }.Contains(list[line].Status);

        /// <summary>
        /// Both conditions are needed: the run flag and every line in a final status. On an empty
        /// list the range check is true, so only the run flag counts.
        /// </summary>
        void WaitAllEnded() => Ui.WaitFor(() => !run.SimRunning && Enumerable.Range(0, list.Count).All(Ended));

        // Stops what still runs and waits until every executor has finished its line.
        void Close()
        {
            // Stop is pressed only while a batch runs.
            if (run.SimRunning) run.StopButton_Click(form, EventArgs.Empty);
            // The executor array is null before any run, so an empty one stands in; empty slots
            // count as idle. Waiting for Idle keeps an executor from still writing to a line after
            // the test ends.
            Ui.WaitFor(() => (Ui.Field<TheExecutorBase[]>(run, "executer") ?? new TheExecutorBase[0])
                .All(x => x == null || x.Result == TheExecutorBase.ExRes.Idle));
            // Later boxes are declined again, in case the test left another answer set.
            Answer(DialogResult.Cancel);
        }

        /// <summary>
        /// Reads output/&lt;folder&gt;/&lt;name&gt;.log; the folder is named after the input file
        /// without extension, for example a for a.in, with (1), (2) on reruns.
        /// </summary>
        string Log(string folder, string name) => File.ReadAllText(Path.Combine(output, folder, name + ".log"));

        [Fact]
        public void RunSimulationsRunsTwoTypesOnOneExecutorToDone()
        {
            // Default settings, with two executors until the next line lowers it.
            Start();
            try
            {
                Settings.Default.MaxSimThreads = 1;   // the second file reuses the first one's executor
                string inputs = TestPaths.NewFolder();
                // One teltetor and one custom input; their logs show the two different command
                // line forms.
                Add(TestPaths.Write(inputs, "a.in", Teltetor), TestPaths.Write(inputs, "b.in", Custom));
                Menu("runSimulationMainMenu_Click");   // Run > Run Simulations (F9)
                WaitAllEnded();

                // Both lines end Done, each under its own type's rule.
                Assert.Equal(BatchLineStatus.Done, list[0].Status);
                Assert.Equal(BatchLineStatus.Done, list[1].Status);
                Assert.Contains("(pelrerel++ command line)", Log("a", "a"));
                Assert.Contains(" DONE.", Log("a", "a"));
                Assert.Contains("(positional (NEGF/custom) command line)", Log("b", "b"));
                Assert.True(File.Exists(Path.Combine(output, "a", "results.dat")));
                Assert.True(File.Exists(Path.Combine(output, "b", "results.dat")));
                // the log window shows the current line's streamed output
                Assert.Contains("Step 5 of 5", Ui.Field<RichTextBox>(run, "outputLogTextBox").Text);
            }
            finally { Close(); }
        }

        /// <summary>
        /// Builds a tree of one file per detected type, plus a txt file, to check which files the
        /// directory command picks up.
        /// </summary>
        [Fact]
        public void BatchListAddsDirectoryTreeAndFilesRemovesAndClears()
        {
            Start();
            try
            {
                string tree = TestPaths.NewFolder();
                TestPaths.Write(tree, "x.in", Teltetor);
                // The file lies in a subfolder, so the command must descend into subfolders.
                TestPaths.Write(tree, "sub/y.xml", "<pelrerel.MSB>\n</pelrerel.MSB>\n");
                TestPaths.Write(tree, "sub/deep/z.negf", "negf{\n}\n");
                TestPaths.Write(tree, "notes.txt", Teltetor);
                // The command takes the tree from LastAddedDirTree once the box it shows is
                // answered OK.
                Settings.Default.LastAddedDirTree = tree;
                Answer(DialogResult.OK);
                Menu("addDirectoryMainMenu_Click");   // Run > Add Directory Tree to Batch List
                Answer(DialogResult.Cancel);

                // notes.txt holds teltetor text yet is left out, so the extension decides which
                // files of the tree are added; the order is x, y, z.
                Assert.Equal(new[] { "x.in", "y.xml", "z.negf" }, Enumerable.Range(0, list.Count).Select(i => list[i].ShortFilename));
                Assert.Equal(new[] { "pelrerel++", "pelrerel.MSB", "pelrerel.NEGF" }, Enumerable.Range(0, list.Count).Select(i => list[i].ProductName));
                // Every line reports no valid licence, even though Start wrote a licence file.
                Assert.All(Enumerable.Range(0, list.Count), i => Assert.Equal("No license or invalid license", list[i].LicenseType));

                // Add Input Files leaves database and keyword files out
                Add(TestPaths.Write(tree, "c.in", Custom), TestPaths.Write(tree, "database_galralia.in", "$binary-zb-default\n"));
                // Only c.in was added: the database_galralia.in file was skipped.
                Assert.Equal(4, list.Count);
                Assert.Equal("Custom", list[3].ProductName);

                // Row 1 is y.xml; removing it keeps the others in their order.
                list.CurrentRow = 1;
                Menu("removeInputFileMainMenu_Click");
                Assert.Equal(new[] { "x.in", "z.negf", "c.in" }, Enumerable.Range(0, list.Count).Select(i => list[i].ShortFilename));
                Menu("clearBatchListMainMenu_Click");
                // Clear All leaves an empty list.
                Assert.Equal(0, list.Count);
            }
            finally { Close(); }
        }

        [Fact]
        public void EachTypeEndsByItsOwnRule()
        {
            // A simulator that prints the SIM_LINE and exits with the SIM_EXIT its input file names.
            string exe = TestPaths.Write(TestPaths.NewFolder(), "rulesim",
                "#!/bin/sh\nfor a in \"$@\"; do if [ -f \"$a\" ] && grep -q SIM_EXIT \"$a\"; then f=\"$a\"; fi; done\n"
                + "sed -n 's/^SIM_LINE=//p' \"$f\"\nexit $(sed -n 's/^SIM_EXIT=//p' \"$f\")\n");
            // The script needs its execute bit before it can be started as a simulator.
            Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
            Start(exe);
            try
            {
                Settings.Default.MaxSimThreads = 1;   // one after the other: each exit code is read alone
                string inputs = TestPaths.NewFolder();
                // Each case: the input's first line (which picks the type), the line the simulator
                // prints, its exit code, and the status expected.
                var cases = new[]
                {
                    // success line types: the line decides, not the exit code
                    Tuple.Create("global{", " DONE.", 1, BatchLineStatus.Done),
                    Tuple.Create("global{", "finished", 0, BatchLineStatus.Error),
                    Tuple.Create("$end_simulation-dimension", " Thank you for using pelrerel3!", 1, BatchLineStatus.Done),
                    Tuple.Create("$end_simulation-dimension", " DONE.", 0, BatchLineStatus.Error),
                    Tuple.Create("msb{", " DONE.", 1, BatchLineStatus.Done),                     // MSB run by pelrerel++
                    Tuple.Create("msb{", "", 0, BatchLineStatus.Error),
                    // exit code types: the exit code decides, not the line
                    Tuple.Create("<pelrerel.MSB>", "", 0, BatchLineStatus.Done),
                    Tuple.Create("<pelrerel.MSB>", " DONE.", 1, BatchLineStatus.Error),
                    Tuple.Create("negf{", "", 0, BatchLineStatus.Done),
                    Tuple.Create("<pelrerel.NEGF>", " DONE.", 2, BatchLineStatus.Error),
                    Tuple.Create("<pelrerel.QCL>", "", 0, BatchLineStatus.Done),
                    Tuple.Create("custom-executable-input", " DONE.", 1, BatchLineStatus.Error),
                    Tuple.Create("custom-executable-input", "", 0, BatchLineStatus.Done),
                    // a database is not an input file
                    Tuple.Create("materials{", "", 0, BatchLineStatus.Error),
                };
                // For example, case0 writes "global{", then "SIM_LINE= DONE." and "SIM_EXIT=1".
                // The script prints " DONE." and exits 1, and the line still ends Done.
                for (int i = 0; i < cases.Length; i++)
                    Add(TestPaths.Write(inputs, "case" + i + ".in", cases[i].Item1 + "\nSIM_LINE=" + cases[i].Item2 + "\nSIM_EXIT=" + cases[i].Item3 + "\n"));
                Menu("runSimulationMainMenu_Click");
                WaitAllEnded();

                // On failure the message names the case, the status it got and the line's log.
                for (int i = 0; i < cases.Length; i++)
                    Assert.True(cases[i].Item4 == list[i].Status, "case" + i + ": " + list[i].Status + " " + list[i].OutputLog);
                // The materials case ends in Error, and a box names it as a database rather than
                // an input file.
                Assert.Contains(messages, d => d.Contains("not an input file") && d.Contains("material database for pelrerel.MSB in NEGF syntax"));
            }
            finally { Close(); }
        }

        [Fact]
        public void FailingSimulationEndsInErrorWithItsLog()
        {
            Start();
            try
            {
                // The FAIL_SIMULATION line makes the simulator fail, as the log text checked below
                // shows.
                Add(TestPaths.Write(TestPaths.NewFolder(), "bad.in", Teltetor + "FAIL_SIMULATION\n"));
                Menu("runSimulationMainMenu_Click");
                WaitAllEnded();

                Assert.Equal(BatchLineStatus.Error, list[0].Status);
                Assert.Contains("FAIL_SIMULATION found in input file", Log("bad", "bad"));
                // The status bar sums up the batch: no success and one error.
                Assert.Contains("idle (no simulation finished successfully, 1 error", Ui.Field<ToolStripStatusLabel>(run, "StatusLabel1").Text);
            }
            finally { Close(); }
        }

        [Fact]
        public void StopAndSoftkillSelectedActOnTheSelectedRunningLineOnly()
        {
            Start();
            try
            {
                string inputs = TestPaths.NewFolder();
                // Three long runs on two executors: a and b start, and c waits.
                Add(TestPaths.Write(inputs, "a.in", Teltetor + Long), TestPaths.Write(inputs, "b.in", Teltetor + Long), TestPaths.Write(inputs, "c.in", Teltetor + Long));
                Menu("runSimulationMainMenu_Click");
                Ui.WaitFor(() => list[0].Status == BatchLineStatus.Running && list[1].Status == BatchLineStatus.Running);

                list.CurrentRow = 0;
                // Only row 0, a, is stopped; b keeps running.
                Menu("stopSelectedMainMenu_Click");   // Run > Stop Selected (F12)
                Ui.WaitFor(() => list[0].Status == BatchLineStatus.Canceled && list[2].Status == BatchLineStatus.Running);
                // Once a is canceled, its executor takes c, so both lines name the same thread.
                Assert.Equal(list[0].Thread, list[2].Thread);   // c runs on a's executor now

                // the finished line's executor runs c: neither command may touch c
                list.CurrentRow = 0;
                // Row 0 is Canceled but its executor now runs c, so both commands refuse with a
                // box instead of stopping c; the count of 2 proves each refused.
                Menu("stopSelectedMainMenu_Click");
                Menu("softkillSelectedMainMenu_Click");
                Assert.Equal(2, messages.Count(d => d.Contains("The selected simulation is not running.")));

                list.CurrentRow = 1;
                // Waiting for step 2 makes sure b's simulator is running before it is softkilled.
                Ui.WaitFor(() => list[1].OutputLog.ToString().Contains("Step 2 of"));
                Menu("softkillSelectedMainMenu_Click");   // Run > Softkill Selected Simulation
                // A softkill ends the run normally: status Done and results written.
                Ui.WaitFor(() => list[1].Status == BatchLineStatus.Done);
                Assert.Contains("SOFT_KILL found", Log("b", "b"));
                Assert.True(File.Exists(Path.Combine(output, "b", "results.dat")));
                // After 300 ms of message pumping, c still runs, so neither refused command
                // reached it.
                Ui.Pump(300);
                Assert.Equal(BatchLineStatus.Running, list[2].Status);
            }
            finally { Close(); }
        }

        [Fact]
        public void StopAllCancelsRunningAndQueuedLines()
        {
            Start();
            try
            {
                // One executor, so b stays queued while a runs.
                Settings.Default.MaxSimThreads = 1;
                string inputs = TestPaths.NewFolder();
                Add(TestPaths.Write(inputs, "a.in", Teltetor + Long), TestPaths.Write(inputs, "b.in", Teltetor));
                Menu("runSimulationMainMenu_Click");
                Ui.WaitFor(() => list[0].Status == BatchLineStatus.Running);
                Menu("stopAllMainMenu_Click");   // Run > Stop All Simulations (F11)
                WaitAllEnded();

                Assert.Equal(BatchLineStatus.Canceled, list[0].Status);
                Assert.Equal(BatchLineStatus.Canceled, list[1].Status);
                Assert.Contains("(simulation canceled)", Log("a", "a"));
                // b never started, so no output folder was made for it.
                Assert.False(Directory.Exists(Path.Combine(output, "b")));
            }
            finally { Close(); }
        }

        [Fact]
        public void StopKillsTheSimulationsChildProcessesWhenTheOptionAsks()
        {
            string folder = TestPaths.NewFolder(), pid = Path.Combine(folder, "child.pid");
            // The wrapper starts a 120 s sleep in the background, writes that child's pid to a
            // file and waits for it.
            string exe = TestPaths.Write(folder, "wrapper", "#!/bin/sh\nsleep 120 &\necho $! > " + pid + "\nwait\n");
            Process.Start("chmod", "+x " + exe).WaitForExit();
            Start(exe);
            try
            {
                Settings.Default.killChildProcesses = true;
                Add(TestPaths.Write(folder, "a.txt", Custom));
                Menu("runSimulationMainMenu_Click");
                // The redirect creates the file before the pid is written, so an empty file is not
                // yet enough.
                Ui.WaitFor(() => File.Exists(pid) && File.ReadAllText(pid).Trim() != "");
                // alive while /proc holds it, and not as a zombie (state Z after the name in brackets)
                string stat = "/proc/" + File.ReadAllText(pid).Trim() + "/stat";
                // /proc/<pid>/stat holds the pid, the name in brackets, then the state letter.
                Func<bool> alive = () => File.Exists(stat) && !File.ReadAllText(stat).Contains(") Z");
                Assert.True(alive());
                var watch = Stopwatch.StartNew();
                Menu("stopAllMainMenu_Click");
                WaitAllEnded();
                // The child must be gone within 5 s of the batch ending.
                Ui.WaitFor(() => !alive(), 5000);
                Assert.True(watch.Elapsed.TotalSeconds < 60);   // a child left alive holds the output open 120 s
            }
            finally { Close(); }
        }

        [Fact]
        public void RunUnfinishedRerunsOnlyLinesNotDoneOrFailed()
        {
            Start();
            try
            {
                Settings.Default.MaxSimThreads = 1;
                string inputs = TestPaths.NewFolder();
                // a finishes fast; b runs long until stopped.
                Add(TestPaths.Write(inputs, "a.in", Teltetor), TestPaths.Write(inputs, "b.in", Teltetor + Long));
                Menu("runSimulationMainMenu_Click");
                Ui.WaitFor(() => list[0].Status == BatchLineStatus.Done && list[1].Status == BatchLineStatus.Running);
                Menu("stopAllMainMenu_Click");
                WaitAllEnded();

                // b.in is rewritten without the long step count, so its rerun ends quickly.
                TestPaths.Write(inputs, "b.in", Teltetor);
                Menu("runUnfinishedMainMenu_Click");   // Run > Run Unfinished Simulations (F10)
                WaitAllEnded();
                Assert.Equal(BatchLineStatus.Done, list[1].Status);
                // b ran again into a new numbered folder, as overwriting is off, while a, already
                // Done, was not rerun.
                Assert.True(Directory.Exists(Path.Combine(output, "b(1)")));
                Assert.False(Directory.Exists(Path.Combine(output, "a(1)")));

                // nothing left: evtalio asks whether to restart all; No starts nothing
                Answer(DialogResult.No);
                // Every line is now final, so the command asks before doing anything.
                Menu("runUnfinishedMainMenu_Click");
                Assert.Contains(messages, d => d.Contains("All simulations are already finished."));
                Assert.False(run.SimRunning);
            }
            finally { Close(); }
        }

        [Fact]
        public void SaveLogFilesNowWritesTheRunningLinesLog()
        {
            Start();
            try
            {
                // One long run, so the log can be checked mid-run.
                Add(TestPaths.Write(TestPaths.NewFolder(), "a.in", Teltetor + Long));
                Menu("runSimulationMainMenu_Click");
                Ui.WaitFor(() => list[0].OutputLog.ToString().Contains("Step 3 of"));
                // The log file already exists but does not yet hold the latest streamed steps.
                Assert.DoesNotContain("Step 3 of", Log("a", "a"));
                Menu("saveLogNowMainMenu_Click");   // Run > Save log Files Now (Ctrl+L)
                // Checked right after the menu call: the save happens at once.
                Assert.Contains("Step 3 of", Log("a", "a"));
            }
            finally { Close(); }
        }

        [Theory]
        [InlineData(false, BatchLineStatus.Canceled)]
        [InlineData(true, BatchLineStatus.Done)]   // softkill: the simulator ends early but normally
        public void AutoCancelEndsARunAfterTheSetTime(bool softkill, BatchLineStatus expected)
        {
            Start();
            try
            {
                // Auto cancel is switched on; Start resets it for the other tests.
                Settings.Default.AutoCancelAfterTime = true;
                Settings.Default.AutoCancelTimeMinutes = 0.01;   // 0.6 s
                Settings.Default.AutoCancelTimeSoftkill = softkill;
                Add(TestPaths.Write(TestPaths.NewFolder(), "a.in", Teltetor + Long));
                Menu("runSimulationMainMenu_Click");
                WaitAllEnded();
                Assert.Equal(expected, list[0].Status);
                // A plain cancel logs the canceled note; a softkill makes the simulator find the
                // SOFT_KILL file.
                Assert.Contains(softkill ? "SOFT_KILL found" : "(simulation canceled)", Log("a", "a"));
                // the SOFT_KILL files written are closed again
                var fds = new ProcessStartInfo("ls", "-l /proc/" + Process.GetCurrentProcess().Id + "/fd") { UseShellExecute = false, RedirectStandardOutput = true };
                // No open descriptor may name a SOFT_KILL file.
                Assert.DoesNotContain("SOFT_KILL", Process.Start(fds).StandardOutput.ReadToEnd());
            }
            finally { Close(); }
        }

        [Fact]
        public void LicenceFileMustExist()
        {
            Start();
            try
            {
                // Only this licence setting points at a missing file, and the teltetor line a.in
                // fails on it.
                Settings.Default.LicenseFilennp = Path.Combine(output, "missing.lic");
                Add(TestPaths.Write(TestPaths.NewFolder(), "a.in", Teltetor));
                Menu("runSimulationMainMenu_Click");
                WaitAllEnded();
                Assert.Equal(BatchLineStatus.Error, list[0].Status);
                Assert.Contains(messages, d => d.Contains("Missing License File"));
                // The licence check comes before the run, so no output folder is made.
                Assert.False(Directory.Exists(Path.Combine(output, "a")));
            }
            finally { Close(); }
        }

        [Fact]
        public void RunWithoutValidLicenceIsStoppedAfterFiveMinutes()
        {
            Start();
            try
            {
                string inputs = TestPaths.NewFolder();
                // A teltetor line and a custom line, both long, run side by side on the two
                // executors.
                Add(TestPaths.Write(inputs, "a.in", Teltetor + Long), TestPaths.Write(inputs, "c.in", Custom + Long));
                Menu("runSimulationMainMenu_Click");
                Ui.WaitFor(() => list[0].Status == BatchLineStatus.Running && list[1].Status == BatchLineStatus.Running);
                Assert.Equal("No license or invalid license", list[0].LicenseType);

                // both runs started 5 minutes ago; the custom executable needs no licence
                var start = typeof(TheExecutorBase).GetField("startTickCount", BindingFlags.NonPublic | BindingFlags.Instance);
                // Only running executors are touched; idle slots keep their value.
                foreach (var ex in Ui.Field<TheExecutorBase[]>(run, "executer").Where(x => x.Result == TheExecutorBase.ExRes.Running))
                    start.SetValue(ex, Environment.TickCount - 1000 * 60 * 5 - 1000);
                Ui.WaitFor(() => Ended(0));
                Assert.Equal(BatchLineStatus.Canceled, list[0].Status);
                Assert.Contains(">>> Runtime-limit for free demo licenses reached.", list[0].OutputLog.ToString());
                // After 300 ms more, the custom line still runs: the limit did not apply to it.
                Ui.Pump(300);
                Assert.Equal(BatchLineStatus.Running, list[1].Status);
            }
            finally { Close(); }
        }

        [Fact]
        public void OutputFolderIsNumberedOverwrittenOrDated()
        {
            Start();
            try
            {
                Add(TestPaths.Write(TestPaths.NewFolder(), "a.in", Teltetor));
                // Runs the whole batch once and requires it to end Done.
                Action runAll = () => { Menu("runSimulationMainMenu_Click"); WaitAllEnded(); Assert.Equal(BatchLineStatus.Done, list[0].Status); };
                runAll();
                runAll();
                runAll();
                // Without overwrite, each rerun takes the next free number: a, a(1), a(2).
                Assert.Equal(new[] { "a", "a(1)", "a(2)" }, Directory.GetDirectories(output).Select(Path.GetFileName).OrderBy(n => n));

                Settings.Default.OverwriteSimulationOutput = true;
                File.WriteAllText(Path.Combine(output, "a", "old.dat"), "1 2\n");
                runAll();
                // With overwrite the fourth run reuses a, so the folder count stays 3.
                Assert.Equal(3, Directory.GetDirectories(output).Length);
                Assert.True(File.Exists(Path.Combine(output, "a", "old.dat")));   // overwrite without clean keeps old files
                Settings.Default.CleanOverwriteSimOut = true;
                runAll();
                Assert.False(File.Exists(Path.Combine(output, "a", "old.dat")));   // overwrite and clean empties the folder first

                Settings.Default.IncludeDateInOutputFolderName = true;
                runAll();
                Assert.Contains(Directory.GetDirectories(output).Select(Path.GetFileName),
                    n => Regex.IsMatch(n, @"^a_\d{4}_\d{2}_\d{2}-\d{2}_\d{2}_\d{2}$"));
            }
            finally { Close(); }
        }

        [Fact]
        public void SaveAndAddThenSaveAndRunTheEditorsFile()
        {
            string file = TestPaths.Write(TestPaths.NewFolder(), "e.in", Teltetor);
            Start();
            try
            {
                // File > Open Recent File > e.in
                var item = new ToolStripMenuItem("e.in") { ToolTipText = file };
                // The item's tooltip carries the full path, as a recent-file entry would, so the
                // editor opens e.in.
                Ui.Call(form, "openRecentMainMenu_DropDownItemClicked", form, new ToolStripItemClickedEventArgs(item));
                // Pumping lets the editor finish loading before saving.
                Ui.Pump(500);
                // Saving and adding twice puts e.in in the list twice.
                Menu("saveAddMainMenu_Click");   // File > Save Input File and Add to Batch List
                Menu("saveAddMainMenu_Click");
                Ui.Pump(500);
                // The second save must not report the file as changed outside.
                Assert.DoesNotContain(messages, d => d.Contains("changed outside of evtalio"));
                Assert.Equal(2, list.Count);
                Assert.Equal("e.in", list[1].ShortFilename);

                Answer(DialogResult.OK);   // "Clear all and continue?"
                Menu("saveRunMainMenu_Click");      // File > Save Input File and Run this Simulation
                Answer(DialogResult.Cancel);
                // The box warned that the list held two files; OK cleared it.
                Assert.Contains(messages, d => d.Contains("Batch list currently includes 2 input files."));
                // Only the editor's file is left, and it runs.
                Assert.Equal(1, list.Count);
                WaitAllEnded();
                Assert.Equal(BatchLineStatus.Done, list[0].Status);
                Assert.Contains(" DONE.", Log("e", "e"));
            }
            finally { Close(); }
        }

        [Theory]
        [InlineData("global{\n}", false, InputFileType.teltetor)]
        [InlineData("$a\n$end_simulation-dimension\nglobal{", false, InputFileType.galralia)]   // galralia is checked first
        [InlineData("<pelrerel3_keywords_XML>\n$end_simulation-dimension", false, InputFileType.nnkw)]
        [InlineData("<pelrerel.MSB>", false, InputFileType.MSB)]
        [InlineData("<pelrerel.MSB>", true, InputFileType.MSBnnp)]
        [InlineData("MSB{\n}", false, InputFileType.MSBnnpNgf)]
        [InlineData("<pelrerel.QCL>", false, InputFileType.QCL)]
        [InlineData("negf{", false, InputFileType.NEGFngf)]
        [InlineData("<pelrerel.NEGF>", false, InputFileType.NEGF)]
        [InlineData("database{", false, InputFileType.nnpdb)]
        [InlineData("materials{", false, InputFileType.MSBdbNgf)]
        [InlineData("custom-executable-input", false, InputFileType.custom)]
        [InlineData("nothing known", false, InputFileType.unknown)]
        public void InputFileTypeIsDetectedFromItsIdentifier(string text, bool teltetorForMSB, InputFileType expected)
        {
            // The setting is shared by every test, so it is restored even when the assertion
            // fails.
            bool before = Settings.Default.UseTeltetorForMSB;
            Settings.Default.UseTeltetorForMSB = teltetorForMSB;
            // Detection works on the text alone; no file or run is involved.
            try { Assert.Equal(expected, TheExecutorBase.GetPelrerelVersion(text)); }
            finally { Settings.Default.UseTeltetorForMSB = before; }
        }
    }
}
