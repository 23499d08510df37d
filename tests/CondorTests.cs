/*
 * Tests evtalio's HTCondor remote execution against the HTCondor tools under TestPaths.Stubs,
 * either end to end through MainForm or directly through HTCondorRemoteExecutionService. The
 * service is driven by the real HTCondorRunner, by FakeRunner with scripted tool output, or by
 * CountingRunner, which counts tool calls. Each test first calls UseStubPool, which rewrites
 * Settings.Default and process environment variables and clears the service's cached condor_q
 * answer. Tests in one xUnit collection run one after another, which these need because that state
 * is process-wide. Job states are read from the tools' per-job JSON files, where JobStatus 2, 3
 * and 4 mean running, removed and completed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evtalio;
using evtalio.Exceptions;
using evtalio.HTCondorService;
using evtalio.Properties;
using evtalio.RemoteExecutionService;
using evtalio.RemoteExecutionService.Job;
using Xunit;

namespace SuiteTests
{
    // Simulations on an HTCondor pool: the stand-in tools in stubs/HTCondor make this machine a one-machine
    // LINUX pool; each test gives them a state folder of its own (HTCONDOR_STUB_STATE).
    [Collection("Console")]
    public class CondorTests
    {
        /// <summary>
        /// Folder of the five condor_*.exe tools. The options test also expects the service to
        /// derive this folder from the installation path.
        /// </summary>
        static readonly string Bin = Path.Combine(TestPaths.Stubs, "HTCondor", "bin");

        // Points evtalio at the stand-in tools and the simulator stand-in (as the custom executable); returns the
        // test's folder, with SimOutput in it.
        static string UseStubPool()
        {
            // A fresh folder per test. Its "pool" subfolder holds the tools' state, which JobState
            // reads back later.
            string dir = TestPaths.NewFolder();
            Environment.SetEnvironmentVariable("HTCONDOR_STUB_STATE", Path.Combine(dir, "pool"));
            Environment.SetEnvironmentVariable("HTCONDOR_STUB_START_DELAY", "0.2");
            var s = Settings.Default;
            s.CondorSubmitExecutable = Path.Combine(Bin, "condor_submit.exe");
            s.CondorQueryExecutable = Path.Combine(Bin, "condor_q.exe");
            s.CondorStatusExecutable = Path.Combine(Bin, "condor_status.exe");
            s.CondorRemoveExecutable = Path.Combine(Bin, "condor_rm.exe");
            s.CondorHistoryExecutable = Path.Combine(Bin, "condor_history.exe");
            // A test that makes a tool fail leaves HTCondor switched off, and while it is off no
            // tool runs, so each test switches it back on.
            s.CondorEmergencySwitchOff = false;
            // With a LINUX target the submit file's requirements get the TARGET.OpSys=="LINUX"
            // term checked in SubmitFileIsWrittenPerType.
            s.CondorPoolOSTarget = RemoteServicePoolOS.LINUX;
            // No machine limits and no extra submit parameters, so requirements hold only the OS
            // term.
            s.CondorOptionsLimitInstances = s.CondorSubmitParams = "";
            s.CondorRequestCPU = 0;
            s.CondorUserMaxExe = 2;
            s.SimTimerIntervalCondor = 300;
            // An empty output root lets tests find the run's folder with Single().
            s.SimOutput = Directory.CreateDirectory(Path.Combine(dir, "SimOutput")).FullName;
            // Gives output folder names ending in the date and time, in the pattern the first test
            // matches.
            s.IncludeDateInOutputFolderName = true;
            // $INPUTFILE becomes the input's file name in the submit file's arguments, e.g. "
            // cu.in " for cu.in.
            s.CustomExecutable = TestPaths.Simulator;
            s.CustomAdditionalCommandLine = "$INPUTFILE";
            s.DatabaseFile_custom = s.CustomAdditionalFolder = "";
            // condor_q's answer is kept for a second in static fields: a new pool starts without it.
            typeof(HTCondorRemoteExecutionService).GetField("lastQueryOutput", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
            return dir;
        }

        /// <summary>
        /// Reads the tools' JSON for one cluster id. Tests search it for text such as "JobStatus":
        /// 4, so they depend on that exact spacing.
        /// </summary>
        static string JobState(string dir, int id) => File.ReadAllText(Path.Combine(dir, "pool", "jobs", id + ".json"));

        /// <summary>
        /// Records each message box as "caption: text" and answers OK, so no dialog blocks a test.
        /// The overload with buttons ignores them.
        /// </summary>
        class Messages : IMessageBox
        {
            public readonly List<string> Shown = new List<string>();
            public DialogResult Show(string text, string caption) { Shown.Add(caption + ": " + text); return DialogResult.OK; }
            public DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(text, caption);
        }

        /// <summary>
        /// Scripted runner: Answer gets the tool name without path or extension and the arguments
        /// joined with single spaces. For example, condor_history.exe with {"9.0", "-af",
        /// "JobStatus"} becomes ("condor_history", "9.0 -af JobStatus").
        /// </summary>
        class FakeRunner : IHTCondorRunner
        {
            public Func<string, string, string> Answer;  // (tool, arguments) -> output
            public string Run(string exepath_, string[] arguments_) =>
                Answer(Path.GetFileNameWithoutExtension(exepath_), string.Join(" ", arguments_));
        }

        /// <summary>
        /// Runs the real tools but counts every call, so a test can prove that no tool ran after a
        /// given point.
        /// </summary>
        class CountingRunner : IHTCondorRunner
        {
            public int Calls;
            public string Run(string exepath_, string[] arguments_) { Calls++; return new HTCondorRunner().Run(exepath_, arguments_); }
        }

        /// <summary>
        /// Builds the service with fresh configuration and settings objects. The paths and switches
        /// it uses come from Settings.Default as set by UseStubPool.
        /// </summary>
        static HTCondorRemoteExecutionService Service(IHTCondorRunner runner, Messages messages) =>
            new HTCondorRemoteExecutionService(runner, new HTCondorConfiguration(), new RemoteExecutionSettings(), messages);

        // Adds the input to the batch list and runs it with the HTCondor button until the run ends.
        static BatchLine RunOnPool(MainForm form, string input)
        {
            // RunControl is a private field of MainForm, read through the Ui reflection helper.
            var run = Ui.Field<RunControl>(form, "runControl1");
            run.AddFiles(new[] { input });
            var line = run.batchListControl1[0];
            Ui.Call(form, "Condor_Button_Click", form, EventArgs.Empty);
            // Waiting first for the line to start keeps the next wait from passing before the run
            // has begun.
            Ui.WaitFor(() => line.Status == BatchLineStatus.Running || line.Status == BatchLineStatus.Done);
            Ui.WaitFor(() => !run.SimRunning);
            return line;
        }

        [Fact]
        public void BatchLineRunsOnThePoolAndEndsDoneWithItsFilesInItsOutputFolder()
        {
            var form = Ui.StartMainForm();
            try
            {
                string dir = UseStubPool();
                var line = RunOnPool(form, TestPaths.Write(dir, "job.in", "custom-executable-input\nSIMULATION_STEPS = 2\n"));

                Assert.Equal(BatchLineStatus.Done, line.Status);
                Assert.StartsWith("HTCondor (slot1@", line.Hostname);
                Assert.Contains("Results written", line.OutputLog.ToString());
                // SimOutput started empty, so the run made exactly one folder.
                string folder = Directory.GetDirectories(Settings.Default.SimOutput).Single();
                Assert.Matches(@"job_\d{4}_\d\d_\d\d-\d\d_\d\d_\d\d$", folder);
                // The results come back inside a subfolder named after the input, next to the
                // moved .log files.
                Assert.True(File.Exists(Path.Combine(folder, "job", "results.dat")));
                Assert.True(File.Exists(Path.Combine(folder, "job.log")));
                Assert.True(File.Exists(Path.Combine(folder, "job_condor.log")));
                // JobStatus 4: the tools record the job as completed.
                Assert.Contains("\"JobStatus\": 4", JobState(dir, 1));
                // HTCondor switched off after the run (no pool query saves the settings on the way): the window saves
                // them as it closes
                Settings.Default.CondorEmergencySwitchOff = true;
                Settings.Default.CondorSubmitParams = "+Saved = 1";
            }
            finally { form.Close(); }
            // Reload reads the stored settings back, so the value is there only if closing the
            // form saved it.
            Settings.Default.Reload();
            Assert.Equal("+Saved = 1", Settings.Default.CondorSubmitParams);
        }

        [Fact]
        public void CustomOutputNamedInTheOptionsComesBackIntoTheLinesOutputFolder()
        {
            var form = Ui.StartMainForm();
            try
            {
                string dir = UseStubPool();
                // With "." as the output folder name, the results are expected directly in the
                // line's folder rather than in a subfolder.
                Settings.Default.CustomAdditionalCommandLine = "$INPUTFILE .";   // results into the working folder
                Settings.Default.CustomOutputFolderName = ".";
                var line = RunOnPool(form, TestPaths.Write(dir, "here.in", "custom-executable-input\nSIMULATION_STEPS = 1\n"));

                Assert.Equal(BatchLineStatus.Done, line.Status);
                Assert.True(File.Exists(Path.Combine(Directory.GetDirectories(Settings.Default.SimOutput).Single(), "results.dat")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void StopAllCancelsTheRemoteJobAndFreesItsExecutorOnTheNextTick()
        {
            var form = Ui.StartMainForm();
            try
            {
                string dir = UseStubPool();
                var run = Ui.Field<RunControl>(form, "runControl1");
                // Two hundred steps keep the job running long enough to be stopped.
                run.AddFiles(new[] { TestPaths.Write(dir, "long.in", "custom-executable-input\nSIMULATION_STEPS = 200\n") });
                var line = run.batchListControl1[0];
                Ui.Call(form, "Condor_Button_Click", form, EventArgs.Empty);
                // Waiting for a slot1@ host means the pool has started the job, so its log already
                // holds a step when it is stopped.
                Ui.WaitFor(() => line.Status == BatchLineStatus.Running && line.Hostname.Contains("slot1@"));

                run.StopButton_Click(run, EventArgs.Empty);
                Ui.WaitFor(() => !run.SimRunning);

                // The line ends Canceled, the tools record JobStatus 3, and executor 0 returns to
                // Idle.
                Assert.Equal(BatchLineStatus.Canceled, line.Status);
                Assert.Contains("\"JobStatus\": 3", JobState(dir, 1));
                Assert.Equal(TheExecutorBase.ExRes.Idle, Ui.Field<TheExecutorBase[]>(run, "executer")[0].Result);
                Assert.Contains("Step 1 of 200", line.OutputLog.ToString());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SubmitFileIsWrittenPerTypeWithTheJobsOutputFolder()
        {
            string dir = UseStubPool();
            var service = Service(new HTCondorRunner(), new Messages());
            // No machine limits, so requirements hold only the OS term.
            service.ClearMachineLimits();
            string custom = TestPaths.Write(dir, "cu.in", "custom-executable-input\n");
            // PrepareJob writes "<input name>.sub" into the temp folder, which the next line
            // reads.
            service.PrepareJob(custom, "cu_2026_01_02-03_04_05", new HashSet<InputFileType>(), new HashSet<InputFileType>(), InputFileType.custom);
            var sub = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "cu.sub")).Select(l => l.Trim()).ToList();
            Assert.Contains("executable = " + Settings.Default.CustomExecutable, sub);
            // The double space after "=" is part of the expected line.
            Assert.Contains("arguments =  \" cu.in \"", sub);
            Assert.Contains("requirements = (TARGET.OpSys==\"LINUX\")", sub);
            Assert.Contains("transfer_input_files = " + custom, sub);
            Assert.Contains("log = cu_condor.log", sub);
            Assert.Contains("Output = cu.log", sub);
            Assert.Contains("Error = cu_error.log", sub);
            // For the custom type, the folder sent back is named after the input, "cu", not the
            // dated name passed in. The next block shows pelrerel++ sends back the full name.
            Assert.Contains("transfer_output_files = cu", sub);
            Assert.Contains("queue", sub);

            // pelrerel++ writes into and sends back the output folder the log files are moved to (a missing licence
            // file passes the constructor: CheckFiles reports it).
            Settings.Default.TELTETORExeLin = Settings.Default.TELTETORExeWin = Settings.Default.CustomExecutable;
            Settings.Default.LicenseFilennp = Path.Combine(dir, "missing.lic");
            var tel = new HTCondorSubCommandTELTETOR("tel_2026_01_02-03_04_05", "tel.in", Path.Combine(dir, "tel.in"), "1", RemoteServicePoolOS.LINUX);
            Assert.Equal("tel_2026_01_02-03_04_05", tel.TransferOutputFiles);
            Assert.Contains("--outputdirectory 'tel_2026_01_02-03_04_05'", tel.Arguments);
            Assert.Contains("--noautooutdir 'tel.in'", tel.Arguments);
            // The missing licence file did not stop the constructor; CheckFiles reports it.
            Assert.Contains("Missing License File", tel.CheckFiles(Path.Combine(dir, "tel.in")));

            // a submit file that can't be written stops the job before it is submitted
            string blocked = Path.Combine(Path.GetTempPath(), "blocked" + Guid.NewGuid().ToString("N") + ".sub");
            // A directory at the path of the .sub file makes writing it fail. The input is named
            // so its submit file lands exactly on that path.
            Directory.CreateDirectory(blocked);
            try
            {
                Assert.ThrowsAny<Exception>(() => service.PrepareJob(TestPaths.Write(dir, Path.GetFileNameWithoutExtension(blocked) + ".in", "custom-executable-input\n"),
                    "blocked", new HashSet<InputFileType>(), new HashSet<InputFileType>(), InputFileType.custom));
            }
            finally { Directory.Delete(blocked); }

            // any OS with machine limits and extra parameters: no empty term in the requirements
            Assert.Equal("requirements = (( TARGET.Machine == \"a\" ))\n +Prio = 1\n",
                HTCondorRemoteExecutionService.CalcRequirementsAndAddParamsString("( TARGET.Machine == \"a\" )", "+Prio = 1", RemoteServicePoolOS.ANY));
            // A "requirements =" line in the parameters is taken out of them and joined to the OS
            // and machine terms with &&.
            Assert.Equal("requirements = ((TARGET.OpSys==\"WINDOWS\") && ( TARGET.Machine == \"a\" ) && ((Memory > 100)))\n",
                HTCondorRemoteExecutionService.CalcRequirementsAndAddParamsString("( TARGET.Machine == \"a\" )", "requirements = (Memory > 100)", RemoteServicePoolOS.WINDOWS));
            // the user's whole expression, with or without brackets, and the parameters around it
            Assert.Equal("requirements = ((TARGET.OpSys==\"LINUX\") && (Memory > 100 || (Disk > 5 && (Cpus > 1))))\n +Prio = 1\n\n+Group = \"a\"\n",
                HTCondorRemoteExecutionService.CalcRequirementsAndAddParamsString("", "+Prio = 1\nrequirements = Memory > 100 || (Disk > 5 && (Cpus > 1))\n+Group = \"a\"", RemoteServicePoolOS.LINUX));
        }

        /// <summary>
        /// Builds one &lt;c&gt; ClassAd element as condor_status writes it, with one partitionable
        /// slot. Name, State, CPU counts, Machine, UidDomain and OpSys come from the arguments. The
        /// CondorVersion string is where the test expects the pool version "9.0.1" to be read from.
        /// </summary>
        static string Slot(string name, string machine, string os, int cpus, string state) =>
            "<c><a n=\"Name\"><s>" + name + "</s></a><a n=\"SlotID\"><i>1</i></a><a n=\"SlotType\"><s>Partitionable</s></a>" +
            "<a n=\"State\"><s>" + state + "</s></a><a n=\"Cpus\"><i>" + cpus + "</i></a><a n=\"TotalSlotCpus\"><i>" + cpus + "</i></a>" +
            "<a n=\"TotalCpus\"><r>" + cpus + ".0</r></a><a n=\"Machine\"><s>" + machine + "</s></a><a n=\"UidDomain\"><s>" + machine + "</s></a>" +
            "<a n=\"COLLECTOR_HOST_STRING\"><s>lin1</s></a><a n=\"OpSys\"><s>" + os + "</s></a><a n=\"Arch\"><s>X86_64</s></a>" +
            "<a n=\"CondorVersion\"><s>$CondorVersion: 9.0.1 $</s></a></c>";

        [Fact]
        public void CondorStatusAndCondorQueueXmlBecomePoolAndJobStates()
        {
            UseStubPool();
            const string head = "<?xml version=\"1.0\"?>\n<!DOCTYPE classads SYSTEM \"classads.dtd\">\n<classads>";
            // Answers depend on tool and arguments; anything not matched gets empty output. The
            // first two condor_status answers give the collector host and pool name; a plain
            // condor_status call gets the two-slot XML.
            var runner = new FakeRunner
            {
                Answer = (tool, args) =>
                    tool == "condor_status" && args == "-af COLLECTOR_HOST_STRING" ? "lin1\n" :
                    tool == "condor_status" && args == "-collector" ? "Name Machine\nPoolX@lin1 lin1 1\n" :
                    tool == "condor_status" ? head + Slot("slot1@lin1", "lin1", "LINUX", 4, "Unclaimed") + Slot("slot1@win1", "win1", "WINDOWS", 8, "Claimed") + "</classads>" :
                    tool == "condor_q" ? head + "<c><a n=\"ClusterId\"><i>7</i></a><a n=\"JobStatus\"><i>2</i></a><a n=\"RemoteHost\"><s>slot1@lin1</s></a></c>" +
                                                "<c><a n=\"ClusterId\"><i>8</i></a><a n=\"JobStatus\"><i>1</i></a></c>" +
                                                "<c><a n=\"ClusterId\"><i>11</i></a><a n=\"JobStatus\"><i>7</i></a></c></classads>" :
                    tool == "condor_history" && args == "9.0 -af JobStatus" ? "4" :
                    tool == "condor_history" && args == "9.0 -af LastRemoteHost" ? "slot1@win1\n" : ""
            };
            var service = Service(runner, new Messages());

            var pool = service.GetPoolConfiguration();
            Assert.Equal("PoolX", pool.Name);
            Assert.Equal("lin1", pool.masterMachineName);
            Assert.Equal("9.0.1", pool.CondorVersion);
            Assert.Equal(new[] { "lin1", "win1" }, pool.MachineConfigurationDic.Keys.OrderBy(k => k));
            // 4 CPUs on lin1 plus 8 on win1 give 12 threads, and the default executor limit is set
            // to that total.
            Assert.Equal(12, pool.totalNrOfThreads);
            Assert.Equal(12, Settings.Default.CondorDefaultMaxExe);
            // One LINUX and one WINDOWS machine make the pool MIXED.
            Assert.Equal(RemoteServicePoolOS.MIXED, pool.GetTargetOS());

            var jobs = new RemoteJobInfoList();
            // All five jobs start Idle. In the queue, 7 is running, 8 is idle and 11 has status 7.
            // Job 9 is absent, and only it has a history answer; job 10 has none.
            foreach (int id in new[] { 7, 8, 9, 10, 11 })
                jobs.AddJob(id, JobStatusValue.Idle, "");
            jobs = service.UpdateJobList(jobs);
            Assert.Equal(JobStatusValue.Running, jobs.GetJobStatus(7));
            Assert.Equal("slot1@lin1", jobs.GetJobHost(7));
            Assert.Equal(JobStatusValue.Idle, jobs.GetJobStatus(8));
            Assert.Equal(JobStatusValue.Completed, jobs.GetJobStatus(9));   // left the queue: condor_history
            Assert.Equal("slot1@win1", jobs.GetJobHost(9));
            Assert.Equal(JobStatusValue.Idle, jobs.GetJobStatus(10));       // in neither: not yet in the queue
            // HTCondor status 7 means suspended. The test expects it reported as Running.
            Assert.Equal(JobStatusValue.Running, jobs.GetJobStatus(11));    // suspended: still on its machine

            // machines named after their domain's start or after another machine, and limits kept as names or as the
            // options page's lines
            string InLab(string m) => Slot("slot1@" + m + ".lab", m + ".lab", "LINUX", 2, "Unclaimed").Replace("UidDomain\"><s>" + m + ".lab", "UidDomain\"><s>lab");
            pool = new evtalio.RemoteExecutionService.Pool.PoolConfiguration("Lab", System.Xml.Linq.XDocument.Parse(head + InLab("lab1") + InLab("lab10") + "</classads>"));
            Assert.Equal(new[] { "lab1", "lab10" }, pool.MachineConfigurationDic.Keys.OrderBy(k => k));
            // Limits given as a bare name or as an options page line must both allow lab10 only.
            // Despite the shared prefix, lab1 must not match.
            foreach (string limits in new[] { "lab10;", "2: lab10 \t Logical Processors: 2 \t ;" })
            {
                var allowed = new ExecutionConfiguration(limits, pool);
                Assert.True(allowed.Contains("lab10"));
                Assert.False(allowed.Contains("lab1"));
            }
        }

        [Fact]
        public void CancelRemovesARunningJobAndAsksTheHistoryForOneNoLongerQueued()
        {
            string dir = UseStubPool();
            var service = Service(new HTCondorRunner(), new Messages());
            service.ClearMachineLimits();
            service.PrepareJob(TestPaths.Write(dir, "cancel.in", "custom-executable-input\nSIMULATION_STEPS = 200\n"), "cancel",
                new HashSet<InputFileType>(), new HashSet<InputFileType>(), InputFileType.custom);
            string folder = Directory.CreateDirectory(Path.Combine(Settings.Default.SimOutput, "cancel")).FullName;
            // StartJob submits the .sub file and returns the cluster id used in the tools' JSON.
            int id = service.StartJob(Settings.Default.CondorSubmitExecutable, Path.Combine(Path.GetTempPath(), "cancel.sub"), folder);
            Ui.WaitFor(() => JobState(dir, id).Contains("\"JobStatus\": 2"));

            Assert.Equal(JobStatusValue.Removed, service.CancelJob(id).Status);
            Assert.Contains("\"JobStatus\": 3", JobState(dir, id));
            // The job is already removed, so condor_rm fails and the answer comes from
            // condor_history.
            Assert.Equal(JobStatusValue.Removed, service.CancelJob(id).Status);          // condor_rm fails: history
            Assert.Equal(JobStatusValue.Submission_err, service.CancelJob(id + 1).Status); // known nowhere
            // A failing condor_rm for a job the history knows does not switch HTCondor off.
            Assert.False(Settings.Default.CondorEmergencySwitchOff);
        }

        [Fact]
        public void AFailingToolSwitchesHTCondorOff()
        {
            UseStubPool();
            // A path in a new empty folder, so condor_status cannot be started.
            Settings.Default.CondorStatusExecutable = Path.Combine(TestPaths.NewFolder(), "bin", "condor_status.exe");
            var runner = new CountingRunner();
            var messages = new Messages();
            var service = Service(runner, messages);

            // The failure yields an empty pool, switches HTCondor off and shows one message.
            Assert.Empty(service.GetPoolConfiguration().MachineConfigurationDic);
            Assert.True(Settings.Default.CondorEmergencySwitchOff);
            Assert.Contains(messages.Shown, m => m.StartsWith("HTCondor exception: HTCondor seems to be currently not working"));
            int calls = runner.Calls;
            Assert.Null(service.UpdateJobList(new RemoteJobInfoList()));
            Assert.False(service.IsPoolAvailable());
            // After the switch-off, UpdateJobList and IsPoolAvailable answer without running any
            // tool.
            Assert.Equal(calls, runner.Calls);   // switched off: no tool runs
        }

        [Fact]
        public void CloudOptionsShowThePoolFromCondorStatusAndSaveTheChoicesOnOk()
        {
            UseStubPool();
            var s = Settings.Default;
            s.CondorSubmitExecutable = s.CondorQueryExecutable = s.CondorStatusExecutable = s.CondorRemoveExecutable = s.CondorHistoryExecutable = "";
            // All tool paths are empty and HTCondor is switched off, the state before the tools
            // are set up.
            s.CondorEmergencySwitchOff = true;   // first start
            using (var options = new OptionsFormCondor(Service(new HTCondorRunner(), new Messages())))
            {
                options.Show();
                // Unchecking the switch-off box does not switch HTCondor on while no tools are
                // known.
                Ui.Field<CheckBox>(options, "HTCondorEmergencyButton").Checked = false;   // "Enable HTCondor": no tools yet
                Assert.True(s.CondorEmergencySwitchOff);
                // Enter in the installation path box derives the tools and switches HTCondor on again.
                Ui.Field<TextBox>(options, "condorpath_installation").Text = Path.Combine(TestPaths.Stubs, "HTCondor");
                // Deriving the tools from the installation path switches HTCondor on and queries
                // the pool for the labels below.
                Ui.Call(options, "CondorpathChanged");
                Assert.False(Settings.Default.CondorEmergencySwitchOff);
                Assert.Equal(Path.Combine(Bin, "condor_status.exe"), Settings.Default.CondorStatusExecutable);
                Assert.Equal("Pool connected. Local service connected.", Ui.Field<Label>(options, "AvailConnectionLabel").Text);
                Assert.Equal("StubPool", Ui.Field<Label>(options, "PoolNameLabel2").Text);
                Assert.Matches(@"^\d+ \(\d+ available\)$", Ui.Field<Label>(options, "NumberInstancesLabel2").Text);
                // The local machine is listed first and checked.
                Assert.StartsWith("1: " + System.Net.Dns.GetHostName() + " ", (string)options.CloudListBox.CheckedItems.Cast<object>().Single());

                Ui.Field<NumericUpDown>(options, "requestCPU").Value = 1;
                Ui.Field<TextBox>(options, "CondorSubmitParams").Text = "+Prio = 1 ";
                Ui.Field<RadioButton>(options, "poolRbAny").Checked = true;
                // Setting DialogResult to OK before Close acts like the OK button. The choices are
                // saved as the form closes, with the parameters trimmed.
                options.DialogResult = DialogResult.OK;   // the OK button
                options.Close();
            }
            Assert.Equal(1, Settings.Default.CondorRequestCPU);
            Assert.Equal("+Prio = 1", Settings.Default.CondorSubmitParams);
            Assert.Equal(RemoteServicePoolOS.ANY, Settings.Default.CondorPoolOSTarget);
            Assert.Contains(System.Net.Dns.GetHostName(), Settings.Default.CondorOptionsLimitInstances);
        }

        [Fact]
        public void ATypeWhoseLicenceIsNotValidForTheCloudIsRefused()
        {
            string dir = UseStubPool();
            var service = Service(new HTCondorRunner(), new Messages());
            service.ClearMachineLimits();
            Settings.Default.TELTETORExeLin = Settings.Default.TELTETORExeWin = Settings.Default.CustomExecutable;
            Settings.Default.LicenseFilennp = TestPaths.Write(dir, "licence.lic", "any");
            // A licence file exists, but neither type is marked valid for the cloud.
            Settings.Default.ValidLicenseCondorTELTETOR = false;
            Settings.Default.ValidLicenseMSB = false;
            var none = new HashSet<InputFileType>();
            // Deleted first, so the final check proves the refused job wrote no submit file.
            File.Delete(Path.Combine(Path.GetTempPath(), "t.sub"));

            var ex = Assert.Throws<NNLicenseException>(() => service.PrepareJob(TestPaths.Write(dir, "t.in", "global{\n}\n"), "t", none, none, InputFileType.teltetor));
            Assert.Contains("cloud computing feature", ex.Message);
            Assert.Throws<NNLicenseException>(() => service.PrepareJob(TestPaths.Write(dir, "m.xml", "<pelrerel.MSB/>"), "m", none, none, InputFileType.MSB));
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "t.sub")));
        }
    }
}
