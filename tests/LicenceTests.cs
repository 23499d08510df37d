/*
 * Drives evtalio's main window and its licence classes to check licence files of each kind, online
 * and offline activation, and the update and news checks at start. Serve launches a Python script
 * from the stubs folder on a free loopback port and blocks until the script prints its first line.
 * Start opens the main window past its first-start path. Tests that watch dialogs install a
 * Ui.Answer that first passes each form to Record, which appends a text snapshot to the shared
 * static list shown; assertions then search that list. Each test resets Ui.Answer to Cancel and
 * closes the form in finally, because the answer callback and Settings.Default are process-wide.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using evtalio;
using Xunit;
using Settings = evtalio.Properties.Settings;

namespace SuiteTests
{
    // Licences in evtalio: each product's licence state (MainForm.CheckAllLicenses through LicenseChecker, whose
    // licence library stand-in refuses every signed licence), Tools > Activate License against the activator and
    // licence server stand-ins, and the update and news check at start against the update server stand-in.
    [Collection("Console")]
    public class LicenceTests
    {

        // Starts a stand-in server on a free port of 127.0.0.1 and waits until it listens.
        static Process Serve(string script, string arguments, out int port)
        {
            // Binding to port 0 lets the operating system choose a free port. The listener is
            // stopped straight away so the Python server can bind the same number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The script path is quoted because the checkout path may contain spaces. The chosen
            // port is appended as --port after any other arguments.
            var server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(TestPaths.Stubs, script) + "\" " + arguments + " --port " + port)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading one line of standard output blocks until the server prints. Without this the
            // test could connect before the socket is bound.
            server.StandardOutput.ReadLine();
            return server;
        }

        // A dialog's caption, its controls' texts and (Mono's message box keeps its text in a field) its text fields.
        static readonly List<string> shown = new List<string>();
        /// <summary>
        /// Builds one string per form: the caption, a colon, the Text of every control Ui.All
        /// yields, then the value of every non-public instance string field of the form's runtime
        /// type. Tests match the caption with StartsWith and the body with Contains.
        /// </summary>
        static void Record(Form f) => shown.Add(f.Text + ": " + string.Join(" ", Ui.All(f).Select(c => c.Text)
            .Concat(f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)))));

        /// <summary>
        /// Clears FirstProgramStart and sets a Cancel answer before the window opens, so any dialog
        /// raised during start-up is dismissed.
        /// </summary>
        static MainForm Start()
        {
            Settings.Default.FirstProgramStart = false;
            Ui.Answer = f => DialogResult.Cancel;
            return Ui.StartMainForm();
        }

        [Fact]
        public void LicenceFileOfEachKindGivesItsStateFlagsBatchColumnAndLogHeader()
        {
            string folder = TestPaths.NewFolder();
            var s = Settings.Default;
            bool debugOutput = s.DebugOutput;
            var form = Start();
            try
            {
                // Only the file name marks this as the free licence. Its content is a single plain
                // word.
                string free = TestPaths.Write(folder, "license_free.lic", "free");
                s.LicenseFilennp = free;
                s.LicenseFilenn3 = TestPaths.Write(folder, "license.txt", "old licence");
                // a licence file as the vendor's would look, naming the product and a key: refused
                s.LicenseFileMSB = TestPaths.Write(folder, "License_nnMSB.lic", "<License Product=\"nnMSB\" Edition=\"professional\" Key=\"KEY-1\" />");
                // An empty path means no licence file for NEGF.
                s.LicenseFileNEGF = "";
                // Reads the four path settings and writes both the LicVersion fields and the
                // ValidLicense flags that the next asserts check.
                form.CheckAllLicenses();

                // The settings map in order to TELTETOR, GALRALIA, MSB and NEGF. The free name
                // gives freeTest and the .txt gives oldtxt. The signed MSB file and the empty NEGF
                // path both give none.
                Assert.Equal(new[] { LicenseFileType.freeTest, LicenseFileType.oldtxt, LicenseFileType.none, LicenseFileType.none },
                    new[] { form.LicVersionTELTETOR, form.LicVersionGALRALIA, form.LicVersionMSB, form.LicVersionNEGF });
                // any valid licence runs locally (the deprecated .txt too), only standard and above in the cloud
                Assert.Equal(new[] { true, false, true, false, false, false }, new[] { s.ValidLicenseTELTETOR, s.ValidLicenseCondorTELTETOR,
                    s.ValidLicenseGALRALIA, s.ValidLicenseCondorGALRALIA, s.ValidLicenseMSB, s.ValidLicenseNEGF });

                // without a pelrerel³ licence the pelrerel++ one serves for it; a file that is gone is cleared
                s.LicenseFilenn3 = "";
                // A path in the new folder that is never written, so the check finds no file
                // there.
                s.LicenseFileNEGF = Path.Combine(folder, "gone.lic");
                form.CheckAllLicenses();
                // The GALRALIA path was empty and now holds the same free file path that was set
                // for TELTETOR.
                Assert.Equal(free, s.LicenseFilenn3);
                Assert.Equal(LicenseFileType.freeTest, form.LicVersionGALRALIA);
                Assert.Equal("", s.LicenseFileNEGF);

                // the batch list's licence column and the run's log header
                string output = TestPaths.NewFolder();
                // Runs the simulator from the stubs folder with no database file, so the batch can
                // finish inside the test.
                s.TELTETORExeWin = TestPaths.Simulator;
                s.DatabaseFile_teltetor = "";
                s.SimOutput = output;
                s.DebugOutput = true;
                s.SimTimerIntervalLocal = 100;
                // With these four switches off, the run's output is expected under output/a, which
                // is where the log path below looks.
                s.IncludeDateInOutputFolderName = s.OverwriteSimulationOutput = s.AutoCancelAfterTime = s.AutoRunSimuEnabled = false;
                // Set in this process before the run, so the simulator process started from here
                // inherits it.
                Environment.SetEnvironmentVariable("SIMULATOR_STUB_SLEEP", "0.05");
                // runControl1 is a private designer field reached by name. Renaming it in the form
                // breaks this lookup.
                var run = Ui.Field<RunControl>(form, "runControl1");
                run.AddFiles(new[] { TestPaths.Write(folder, "a.in", "global{\n}\n") });
                // The new batch line shows the licence state that CheckAllLicenses left for
                // TELTETOR, freeTest, under this label.
                Assert.Equal("Free version license", run.batchListControl1[0].LicenseType);
                Ui.Call(form, "runSimulationMainMenu_Click", form, EventArgs.Empty);   // Run > Run Simulations
                string log = Path.Combine(output, "a", "a.log");
                // Waits for the line to be Done and for SimRunning to be false, so the log file is
                // complete before it is read.
                Ui.WaitFor(() => run.batchListControl1[0].Status == BatchLineStatus.Done && !run.SimRunning);
                Assert.Contains(">License type used for this simulation: Free version license", File.ReadAllText(log));
            }
            finally { s.DebugOutput = debugOutput; Ui.Answer = f => DialogResult.OK; form.Close(); Ui.Answer = f => DialogResult.Cancel; }
        }

        [Fact]
        public void FileNameDecidesBeforeTheSignedContentAndNothingElsePasses()
        {
            string folder = TestPaths.NewFolder();
            var checker = new LicenseChecker();
            // Checks each file with the TELTETOR product names. A null name is passed through
            // unchanged to cover the no-path case.
            Func<string, LicenseFileType> check = name => checker.GetAndCheckLicenseVersion(name == null ? null : Path.Combine(folder, name), "teltetor", "teltetor_evaluation");
            // An empty file, so only its upper-case name can decide the result.
            TestPaths.Write(folder, "License_FREE.lic", "");
            // Each file names one id as both product and key. The checker refuses every one of
            // them.
            foreach (string id in new[] { "teltetor", "teltetor_evaluation", "edu", "prof", "stan2", "eval2" })
                TestPaths.Write(folder, id + ".lic", "<License Product=\"" + id + "\" Key=\"" + id + "\" />");

            Assert.Equal(LicenseFileType.freeTest, check("License_FREE.lic"));   // the name counts, in any case
            Assert.All(new[] { "teltetor", "teltetor_evaluation", "edu", "prof", "stan2", "eval2" },
                id => Assert.Equal(LicenseFileType.none, check(id + ".lic")));
            // missing.lic is never written.
            Assert.Equal(LicenseFileType.none, check("missing.lic"));
            Assert.Equal(LicenseFileType.none, check(null));
        }

        [Fact]
        public void ActivationAgainstTheStandInsShowsTheRefusalAndSetsNoLicence()
        {
            var s = Settings.Default;
            var form = Start();
            // the third place evtalio looks for the activator: its own folder
            string activator = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pelrerelLicenseActivator.exe");
            // Copies the activator from the stubs folder under the .exe name, overwriting any copy
            // left from an earlier run. chmod then lets Linux run the copy.
            File.Copy(Path.Combine(TestPaths.Stubs, "LicenseActivator", "pelrerelLicenseActivator"), activator, true);
            Process.Start("chmod", "+x \"" + activator + "\"").WaitForExit();
            var server = Serve("LicenseServer/license_server.py", "", out int port);
            // The activator is started as a child process, so it inherits this variable with the
            // server's address.
            Environment.SetEnvironmentVariable("PELREREL_LICENSE_SERVER", "127.0.0.1:" + port);
            try
            {
                string folder = TestPaths.NewFolder();
                s.LicenseDestinationFolder = folder;
                // A fixed destination folder with FingerprintPerFile off means the assertions can
                // expect the fingerprint as fingerprint.txt in that folder.
                s.FingerprintPerFile = false;
                // All four licence paths start empty, so the later assert shows that activation
                // set none of them.
                s.LicenseFilennp = s.LicenseFilenn3 = s.LicenseFileMSB = s.LicenseFileNEGF = "";
                // Decides the answer to the data-transfer question. true lets the data go online;
                // false declines it to force the offline path.
                bool confirm = true;
                shown.Clear();
                // Records every dialog and fills the user-data form before pressing OK. Every
                // other dialog gets Yes, except the transfer question once confirm is false.
                Ui.Answer = f =>
                {
                    Record(f);
                    if (f is UserLicenseInput)
                    {
                        Ui.Field<TextBox>(f, "firstNameTextBox").Text = "Ada";
                        Ui.Field<TextBox>(f, "lastNameTextBox").Text = "Lovelace";
                        Ui.Field<TextBox>(f, "emailTextBox").Text = "Ada@Example.org";
                        Ui.Field<TextBox>(f, "licenseKeyTextBox").Text = "KEY-1";
                        return DialogResult.OK;
                    }
                    return f.Text == "Online Activation: Confirm data transfer" && !confirm ? DialogResult.No : DialogResult.Yes;
                };
                Ui.Call(form, "activateLicenseToolStripMenuItem_Click", form, EventArgs.Empty);   // Tools > Activate License
                // Activation finishes after the menu call returns, so the test waits until a
                // recorded dialog shows the final refusal.
                Ui.WaitFor(() => shown.Any(d => d.StartsWith("pelrerel License Activation") && d.Contains("No license could be received!")));

                // The email and key were typed with capitals, for example KEY-1. The confirmation
                // shows them lower-cased, for example key-1.
                Assert.Contains(shown, d => d.Contains("Email: ada@example.org") && d.Contains("License-Key: key-1"));
                Assert.Contains(shown, d => d.StartsWith("pelrerel License Activation") && d.Contains("Answer of the licence server: Failure: No registered user"));
                // The fingerprint file also holds the lower-cased key.
                Assert.Contains("Key=\"key-1\"", File.ReadAllText(Path.Combine(folder, "fingerprint.txt")));
                // fingerprint.txt is the only file in the folder, so the refused activation wrote
                // no licence.
                Assert.Equal(new[] { "fingerprint.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName));
                Assert.Equal(new[] { "", "", "", "" }, new[] { s.LicenseFilennp, s.LicenseFilenn3, s.LicenseFileMSB, s.LicenseFileNEGF });

                // declining to send switches to offline activation: the fingerprint file only, nothing sent
                confirm = false;
                Ui.Pump(1000);   // the first activation's dialog with its whole output comes last
                shown.Clear();
                // Deleting the first fingerprint makes the existence check below show that the
                // offline run wrote a new one.
                File.Delete(Path.Combine(folder, "fingerprint.txt"));
                Ui.Call(form, "activateLicenseToolStripMenuItem_Click", form, EventArgs.Empty);
                Ui.WaitFor(() => shown.Any(d => d.StartsWith("pelrerel License Activation") && d.Contains("Offline activation: please send")));
                Assert.Contains(shown, d => d.StartsWith("Abortion of Online Activation"));
                Assert.DoesNotContain(shown, d => d.Contains("licence server"));
                Assert.True(File.Exists(Path.Combine(folder, "fingerprint.txt")));
            }
            finally
            {
                // Cancel is set before Close so any question asked on closing is dismissed. The
                // server process, the environment variable and the copied activator are then
                // removed before the next test.
                Ui.Answer = f => DialogResult.Cancel;
                form.Close();
                server.Kill();
                Environment.SetEnvironmentVariable("PELREREL_LICENSE_SERVER", null);
                File.Delete(activator);
            }
        }

        [Fact]
        public void StartUpReportsANewerVersionNotTheSameOneAndShowsAnAlertOnce()
        {
            string folder = TestPaths.NewFolder();
            // The folder path is passed quoted to the server script; the test writes update.php
            // and alert.txt into it below.
            var server = Serve("UpdateServer/update_server.py", "\"" + folder + "\"", out int port);
            var s = Settings.Default;
            // Both URLs point at this server's port instead of the addresses FreshStart rewrote.
            s.UpdateUrl = "http://127.0.0.1:" + port + "/update/update.php";
            s.AlertUrl = "http://127.0.0.1:" + port + "/update/alert.txt";
            // An empty seen list makes the news alert count as unseen at this start.
            s.ListOfSeenAlerts = "";
            // Writes the update page as a comma-separated table with a header row. Only the stable
            // version in the last row changes between cases.
            Action<string> stable = version => TestPaths.Write(folder, "update.php", "Version, Number, Date\n" +
                "Current development version, <b>99.1.0</b>, <b>2026-12-01</b>\nCurrent stable version, <b>" + version + "</b>, <b>2026-11-15</b>\n");
            stable("1.10.0");
            TestPaths.Write(folder, "alert.txt", "pelrerel news\n2026-12-10: Workshop in December on simulating quantum cascade lasers, with hands-on sessions\nsecond line of the news\n");
            shown.Clear();
            Settings.Default.FirstProgramStart = false;
            bool fits = false;
            // Records each dialog. For message forms it also ticks the don't-show box and checks
            // whether the text and OK button fit the window. Every dialog is answered No.
            Ui.Answer = f =>
            {
                Record(f);
                if (f is MessageForm m)
                {
                    m.DontShowCheckBox.Checked = true;
                    // the whole (wrapped) text and the OK button are inside the window
                    fits = m.textLabel.Height >= m.textLabel.GetPreferredSize(m.textLabel.MaximumSize).Height && m.buttonOK.Right <= m.ClientSize.Width;
                }
                return DialogResult.No;
            };
            // Opens the window directly instead of through Start, which would replace this answer
            // callback with Cancel.
            var form = Ui.StartMainForm();
            try
            {
                // Both checks report after start-up returns, so the test waits until both dialogs
                // are recorded.
                Ui.WaitFor(() => shown.Any(d => d.StartsWith("Update available")) && shown.Any(d => d.StartsWith("Latest News")));
                string version = form.ProductVersion;
                Assert.Contains(shown, d => d.StartsWith("Update available") && d.Contains("(Your current version is: " + version + ")") && d.Contains("1.10.0"));
                Assert.Contains(shown, d => d.StartsWith("Latest News") && d.Contains("Workshop in December") && d.Contains("second line of the news"));
                Assert.True(fits);
                // Ticking the don't-show box stored the news line's date followed by a comma.
                Assert.Equal("2026-12-10,", s.ListOfSeenAlerts);

                // the same version and an alert already seen: nothing to show
                stable(version);
                shown.Clear();
                // A fresh AutoUpdate runs both checks without a new window. Task.WhenAll lets one
                // wait cover both.
                var update = new AutoUpdate();
                var checks = Task.WhenAll(update.CheckForUpdateAsync(version), update.CheckForAlertAsync());
                Ui.WaitFor(() => checks.IsCompleted);
                // An equal version gives no update dialog, and the alert whose date is already in
                // the seen list gives no news.
                Assert.Empty(shown);

                // an older stable version is no update either; the server gone is "no online connection"
                stable("0.9.9");
                // The test waits for this check to finish before killing the server, so it gets an
                // answer.
                var older = new AutoUpdate().CheckForUpdateAsync(version);
                Ui.WaitFor(() => older.IsCompleted);
                // WaitForExit ensures the server is gone before the next check tries to connect.
                server.Kill();
                server.WaitForExit();
                var offline = new AutoUpdate().CheckForUpdateAsync(version);
                Ui.WaitFor(() => offline.IsCompleted);
                // Of the three checks since the list was cleared, only the one without a server
                // shows a dialog. Splitting at the first colon leaves its caption.
                Assert.Equal(new[] { "Check for Updates" }, shown.Select(d => d.Split(':')[0]));
            }
            finally
            {
                Ui.Answer = f => DialogResult.Cancel;
                form.Close();
                // The server was already killed if the test got past the offline step. HasExited
                // guards against a second Kill.
                if (!server.HasExited) server.Kill();
            }
        }
    }
}
