namespace evtalio
{
    using evtalio.Exceptions;
    using evtalio.HTCondorService.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Linq;
    using System.IO;
    using NLog;
    using evtalio.RemoteExecutionService.Exceptions;

    public class RunControl : UserControl
    {
        /// <summary>
        /// One local executor is created per logical processor, but the timer only starts lines on
        /// executors whose index is below MaxSimThreads; with 8 processors and MaxSimThreads 4,
        /// executors 4 to 7 stay idle for the whole run.
        /// </summary>
        private static readonly int MaxEx = Environment.ProcessorCount;
        private readonly Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread; the SimRunningCount
        /// setter enables it while the count is non-zero and disables it at zero.
        /// </summary>
        private readonly Timer simTimer = new Timer();
        /// <summary>
        /// Index of an executor in this array is what a batch line stores in its Thread property;
        /// every run start replaces the whole array.
        /// </summary>
        private TheExecutorBase[] executer;
        /// <summary>
        /// Input file types that already produced a missing-file error in the current run; a type
        /// found here no longer raises an exception, so its message box appears once per run.
        /// </summary>
        private ISet<InputFileType> errorMissingFilesInputFileTypes;
        /// <summary>
        /// Same rule as the missing-file set, for license errors; both sets are recreated at every
        /// run start.
        /// </summary>
        private ISet<InputFileType> errorLicenseInputFileTypes;
        /// <summary>
        /// Copied from the ClearOutputlogfield setting at run start; when true, a line buffer over
        /// 10,000,000 characters is written to the log file and emptied during the timer tick.
        /// </summary>
        private bool ClearOutputlogfield_ = true;
        private MainForm mainForm;
        /// <summary>
        /// Tick count taken when SimRunningCount becomes -1; AllSimulationsFinished subtracts it
        /// from the current tick count to show the total run time.
        /// </summary>
        private int startTickCount;
        /// <summary>
        /// Reentrancy guard for SimTimerEvent: a message box shown inside the handler runs a modal
        /// loop in which further ticks can arrive, and those ticks return at once instead of
        /// starting lines twice.
        /// </summary>
        private bool inTimer;
        /// <summary>
        /// Cursor into the batch list from which idle executors search for the next InQueue line; a
        /// started line leaves InQueue, so the next search steps past it, and every run start
        /// resets it to 0.
        /// </summary>
        private int l = 0;
        /// <summary>
        /// -1 means starting, 0 idle, and a positive value the number of busy executors; the
        /// initial -2 differs from 0, so the constructor's assignment of 0 passes the setter's
        /// equality check and runs its side effects.
        /// </summary>
        private int simRunningCount = -2;
        /// <summary>
        /// Replaced by a new window in OpenClusterInfo once the previous one is no longer created,
        /// for example after it was closed.
        /// </summary>
        public ClusterInfoScreen clusterInfoForm = new ClusterInfoScreen();
        /// <summary>
        /// Seconds between periodic log saves, read from Savelog_period and rounded up each time a
        /// simulation starts; 2.3 becomes 3, which the timer compares as 3000 ms, and it stays 0
        /// until the first start.
        /// </summary>
        private int SaveLogInterval = 0;

        /// <summary>
        /// Forces local mode and the local timer interval; setting SimRunningCount to 0 runs the
        /// setter, which disables the timer, unprotects the list and shows "idle", while
        /// UpdateButtonStates returns early because mainForm is still null.
        /// </summary>
        public RunControl()
        {
            this.InitializeComponent();
            Properties.Settings.Default.UseCondor = false;
            simTimer.Interval = Properties.Settings.Default.SimTimerIntervalLocal;
            simTimer.Tick += this.SimTimerEvent;
            SimRunningCount = 0;
            errorMissingFilesInputFileTypes = new HashSet<InputFileType>();
            errorLicenseInputFileTypes = new HashSet<InputFileType>();
        }

        /// <summary>
        /// Setting the main form refreshes the button states at once, since UpdateButtonStates does
        /// nothing while no main form is set.
        /// </summary>
        public MainForm MainFormReference
        {
            get
            {
                return this.mainForm;
            }

            set
            {
                this.mainForm = value;
                this.UpdateButtonStates();
            }
        }

        public Font LogFont
        {
            get
            {
                return this.outputLogTextBox.Font;
            }

            set
            {
                this.outputLogTextBox.Font = value;
            }
        }

        public void AddButton_Click(object sender, EventArgs e)
        {
            // The first dialog opens in the folder of the editor's file; after a selection the
            // folder of the first chosen file is used for the next dialog.
            if (this.openFileDialog1.InitialDirectory == "" && Properties.Settings.Default.EditorFileName != "")
            {
                this.openFileDialog1.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.EditorFileName);
            }

            this.openFileDialog1.FileName = "";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.AddFiles(this.openFileDialog1.FileNames);
                try
                {
                    this.openFileDialog1.InitialDirectory = Path.GetDirectoryName(this.openFileDialog1.FileNames[0]);
                }
                catch (Exception ex)
                {
                    // A failure to derive the folder is only logged; the files were already added
                    // before this step.
                    logger.Error(ex, "Tried to openFileDialog1 but failed.");
                }
            }
        }

        /// <summary>
        /// Adds each chosen path as a batch row; the first path rejected by the main form's length
        /// check ends the loop, so paths before it stay added and those after it are dropped. For
        /// ["a.in", "b.in", "c.in"] with b.in rejected, only a.in is added.
        /// </summary>
        public void AddFiles(string[] FileNames)
        {
            string shortFilename;
            foreach (string FileName in FileNames)
            {
                // Lowercasing lets the three excluded file names match in any casing, while the
                // row itself receives the path as given.
                shortFilename = Path.GetFileName(FileName.ToLower());
                if (mainForm != null && !mainForm.IsOutputFileLengthOkay(FileName))
                {
                    return;
                }

                if (shortFilename == "database_galralia.in" || shortFilename == "keywords.val" || shortFilename == "database_galralia_keywords.val")
                {
                    continue;
                }

                this.batchListControl1.AddRow(FileName);
            }
        }

        public void SubtractButton_Click(object sender, EventArgs e)
        {
            this.batchListControl1.ClearSelectedRow();
        }

        public void UpdateWholeBatchList()
        {
            this.batchListControl1.UpdateAll();
        }

        public void ClearAllButton_Click(object sender, EventArgs e)
        {
            batchListControl1.ClearAll();
        }

        /// <summary>
        /// Besides refreshing the buttons, a row-count change with AutoRunSimuEnabled on and no run
        /// active starts the unfinished lines immediately, which also happens when rows are removed
        /// and some remain.
        /// </summary>
        private void BatchListControl1_RowCountChanged()
        {
            this.UpdateButtonStates();

            // without toolbox
            if (Properties.Settings.Default.AutoRunSimuEnabled == true && this.batchListControl1.Count > 0 && this.SimRunning == false)
            {
                RunUnfinishedButton_Click(this, EventArgs.Empty);
            }

        }

        /// <summary>
        /// This part runs the simulations
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public void RunButton_Click(object sender, EventArgs e)
        {
            // Runs the whole batch locally: every line that is not Running is requeued, including
            // Done, Error and Canceled lines, unlike RunUnfinishedButton_Click.
            Properties.Settings.Default.UseCondor = false;

            simTimer.Interval = Properties.Settings.Default.SimTimerIntervalLocal;
            l = 0; // set index to zero
            errorMissingFilesInputFileTypes = new HashSet<InputFileType>();
            errorLicenseInputFileTypes = new HashSet<InputFileType>();
            this.ClearOutputlogfield_ = Properties.Settings.Default.ClearOutputlogfield;

            // >>> initialize array 'executer': >>>
            this.executer = new TheExecutorLocal[RunControl.MaxEx];
            for (int i = 0; i < this.executer.Length; i++)
            {
                this.executer[i] = new TheExecutorLocal(this);
                this.executer[i].ExecuterFinished += new ExecuterFinishedEventHandler(this.FinishSimThread);
            }

            // array 'executer' is initialized <<<

            for (int i = 0; i < this.batchListControl1.Count; i++)
            {
                // Lines already Running keep their status, mode and host, so this loop does not
                // queue them a second time.
                if (this.batchListControl1[i].Status != BatchLineStatus.Running)
                {
                    this.batchListControl1[i].Status = BatchLineStatus.InQueue;
                    this.batchListControl1[i].ExecutorMode = ExecutorMode.LOCAL;
                    this.batchListControl1[i].Hostname = "Local";
                }
            }

            this.batchListControl1.UpdateAll();

            mainForm.CheckAllLicenses();

            this.batchListControl1.UpdateAll_ProductLicNames();

            // -1 is the starting state: the setter enables the timer and records startTickCount,
            // and the first tick overwrites it with the real number of busy executors.
            SimRunningCount = -1;
        }

        /// <summary>
        /// Places the cluster window inside the active form, or the main form when no form is
        /// active, with 8 px side insets, a 105 px top offset and 27 px left free at the bottom. A
        /// form at (100, 50) of size 800 x 600 gives a window at (108, 155) of size 784 x 468.
        /// </summary>
        public void OpenClusterInfo()
        {
            try
            {
                Rectangle theForm = (Form.ActiveForm ?? this.mainForm).DesktopBounds;
                // A window that is no longer created cannot be shown again, so a new one is made;
                // an existing one is only repositioned and brought to the front.
                if (clusterInfoForm.Created == false)
                {
                    clusterInfoForm = new ClusterInfoScreen();
                    clusterInfoForm.Show();
                    clusterInfoForm.SetDesktopBounds(theForm.X + 8, theForm.Y + 105, theForm.Width - 16, theForm.Height - 132);
                    clusterInfoForm.systemCommand_Combobox.Focus();
                    clusterInfoForm.systemCommand_Combobox.Select(0, 0);
                }
                else
                {
                    theForm = (Form.ActiveForm ?? this.mainForm).DesktopBounds;
                    clusterInfoForm.Show();
                    clusterInfoForm.SetDesktopBounds(theForm.X + 8, theForm.Y + 105, theForm.Width - 16, theForm.Height - 132);
                    clusterInfoForm.BringToFront();
                    clusterInfoForm.systemCommand_Combobox.Focus();
                    clusterInfoForm.systemCommand_Combobox.Select(0, 0);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null main form with no active form, is logged and the
                // window is left as it is.
                logger.Error(ex, "Tried to OpenClusterInfo but failed.");
            }
        }
        /// <summary>
        /// This part runs the simulations with condor
        /// </summary>
        public void RunCondorButton()
        {
            // Switches the shared UseCondor setting to remote mode, which the timer and
            // StopButton_Click read; the tick interval comes from the remote service instead of
            // the local setting.
            Properties.Settings.Default.UseCondor = true;
            simTimer.Interval = MainFormReference.getRemoteExecutionService().GetRemoteTimerIntervall();
            this.ClearOutputlogfield_ = Properties.Settings.Default.ClearOutputlogfield;

            l = 0; // set index to zero
            // The executor count is the smaller of CondorUserMaxExe and the line count: a maximum
            // of 10 with 3 lines gives 3 executors. With no lines the array is empty, the first
            // tick finds nothing busy, and the run ends at once.
            int numCondorThreads = Math.Min(Properties.Settings.Default.CondorUserMaxExe, this.batchListControl1.Count);
            executer = new TheExecutorRemote[numCondorThreads];
            errorMissingFilesInputFileTypes = new HashSet<InputFileType>();
            errorLicenseInputFileTypes = new HashSet<InputFileType>();

            // This extra executor is used only for the Reset and InitMachineLimits calls below and
            // is never stored in the executor array.
            var mgr = new TheExecutorRemote(MainFormReference.getRemoteExecutionService(), this);
            mgr.Reset();
            mgr.InitMachineLimits(Properties.Settings.Default.CondorOptionsLimitInstances);

            // >>> initialize array 'executer': >>>
            for (int i = 0; i < this.executer.Length; i++)
            {
                this.executer[i] = new TheExecutorRemote(MainFormReference.getRemoteExecutionService(), this);
                this.executer[i].ExecuterFinished += new ExecuterFinishedEventHandler(this.FinishSimThread);
            }

            // array 'executer' is initialized <<<

            for (int i = 0; i < this.batchListControl1.Count; i++)
            {
                if (this.batchListControl1[i].Status != BatchLineStatus.Running)
                {
                    this.batchListControl1[i].ExecutorMode = ExecutorMode.REMOTE;
                    // The host shows the remote service name followed by " ()";
                    // StartNextSimulationRemote sets the same text again when the job is
                    // submitted.
                    this.batchListControl1[i].Hostname = MainFormReference.getRemoteExecutionService().GetRemoteServiceName() + " ()";
                    this.batchListControl1[i].Status = BatchLineStatus.InQueue;
                    // Only the first lines, one per executor, get an executor attached now; later
                    // lines get theirs when the timer starts them.
                    if (i < this.executer.Length)
                    {
                        this.batchListControl1[i].Executor = this.executer[i];
                    }
                }
            }

            this.batchListControl1.UpdateAll();

            mainForm.CheckAllLicenses();

            this.batchListControl1.UpdateAll_ProductLicNames();

            SimRunningCount = -1;
        }

        /// <summary>
        /// This part runs the simulations
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public void RunUnfinishedButton_Click(object sender, EventArgs e)
        {
            // With no executor array, which means nothing has run yet, a full local run is started
            // instead.
            if (this.executer == null)
            {
                this.RunButton_Click(sender, e);
                return;
            }

            l = 0; // set index to zero
            Properties.Settings.Default.UseCondor = false;
            simTimer.Interval = Properties.Settings.Default.SimTimerIntervalLocal;

            // Always switches back to local mode, even if the previous run was remote, and
            // replaces the executors with fresh local ones.
            this.executer = null;
            this.executer = new TheExecutorLocal[RunControl.MaxEx];
            for (int i = 0; i < this.executer.Length; i++)
            {
                this.executer[i] = new TheExecutorLocal(this);
                this.executer[i].ExecuterFinished += new ExecuterFinishedEventHandler(this.FinishSimThread);
            }

            bool waitingLine = false;
            for (int i = 0; i < this.batchListControl1.Count; i++)
            {
                this.batchListControl1[i].ExecutorMode = ExecutorMode.LOCAL;

                // Only Done and Error lines keep their status; all others, including Canceled and
                // Running, are queued again and marked as local.
                if (this.batchListControl1[i].Status != BatchLineStatus.Done &&
                    this.batchListControl1[i].Status != BatchLineStatus.Error)
                {
                    this.batchListControl1[i].Status = BatchLineStatus.InQueue;
                    this.batchListControl1[i].Hostname = "Local";
                }

                // A queued line in the batch is what allows the run to start without asking.
                if (this.batchListControl1[i].Status == BatchLineStatus.InQueue)
                {
                    waitingLine = true;
                }
            }

            this.batchListControl1.UpdateAll();

            mainForm.CheckAllLicenses();

            this.batchListControl1.UpdateAll_ProductLicNames();

            // When nothing is queued and auto-run is off, the user is offered a full restart; with
            // auto-run on the count goes to -1 anyway, and the first tick finds no work and
            // reports idle. Answering No leaves the count at 0 and the timer off.
            if (waitingLine == false && Properties.Settings.Default.AutoRunSimuEnabled == false)
            {
                DialogResult result = MessageBox.Show(
                "All simulations are already finished." + Environment.NewLine + "Do you want to restart all simulations?",
                "Cannot run unfinished simulations",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    this.RunButton_Click(sender, e);
                }
            }
            else
            {
                SimRunningCount = -1;
            }
        }

        /// <summary>
        /// True for the starting state -1 as well as for any positive count, so buttons treat a
        /// starting run as running.
        /// </summary>
        public bool SimRunning
        {
            get { return ((simRunningCount == 0) ? false : true); }
        }

        /// <summary>
        /// All run-state side effects go through this setter: button states, list protection, the
        /// timer switch and the status text; a count of 3, for example, shows "3 simulations
        /// running".
        /// </summary>
        private int SimRunningCount
        {
            get
            {
                return this.simRunningCount;
            }

            set
            {
                // Repeated ticks with an unchanged count return here, so the status is not redrawn
                // and startTickCount is not reset while a run stays in the starting state.
                if (value == this.simRunningCount)
                {
                    return;
                }

                this.simRunningCount = value;
                this.UpdateButtonStates();

                bool running = this.SimRunning;
                this.batchListControl1.Protect = running;
                this.simTimer.Enabled = running;

                switch (this.SimRunningCount)
                {
                    case -1:
                        this.StatusLabel1.Text = "starting";
                        // Only the transition into -1 records the start time, so the elapsed time
                        // shown at the end covers the whole run.
                        this.startTickCount = Environment.TickCount;
                        break;

                    case 0:
                        this.StatusLabel1.Text = "idle";
                        break;

                    case 1:
                        this.StatusLabel1.Text = "1 simulation running";
                        break;

                    default:
                        this.StatusLabel1.Text = simRunningCount + " simulations running";
                        break;
                }

                // The second label is cleared on every count change and is not set anywhere else
                // in this control.
                this.StatusLabel2.Text = "";
                this.statusStrip1.Update();
            }
        }

        /// <summary>
        /// Derives the main form's button states from two facts: whether the batch has rows and
        /// whether a run is active. Removing files stays possible during a run; clearing the list
        /// and starting a run do not, and Stop is enabled only while running.
        /// </summary>
        public void UpdateButtonStates()
        {
            if (this.mainForm == null)
            {
                return;
            }

            bool batchFilled = this.batchListControl1.Count > 0;
            bool running = this.SimRunning;

            this.mainForm.removeInputFileEnabled = batchFilled;
            this.mainForm.clearBatchListEnabled = batchFilled && !running;

            this.mainForm.runSimulationEnabled = batchFilled && !running;
            this.mainForm.stopSimulationEnabled = running;

            this.mainForm.SaveRunEnabled = !running;

            // The cluster button is checked only when the cluster window has focus at the moment
            // of this call.
            this.mainForm.clusterInfoButton.Checked = this.clusterInfoForm.Focused;
        }

        /// <summary>
        /// Reports whether a path lies under the SimPath of an executor whose Result is Running, by
        /// a plain string prefix test; with no run active it answers false without touching the
        /// executors.
        /// </summary>
        public bool IsRunning(string filepath)
        {
            if (this.simRunningCount == 0)
            {
                return false;
            }

            for (int i = 0; i < this.executer.Length; i++)
            {
                if (this.executer[i] != null
                    && this.executer[i].Result == TheExecutorBase.ExRes.Running
                    && filepath.StartsWith(this.executer[i].SimPath))
                {
                    return true;
                }
            }

            return false;
        }

        public void StopButton_Click(object sender, EventArgs e)
        {
            // Queued and transmitted lines are canceled first, so that no later tick starts them
            // once the running ones are stopped.
            for (int i = 0; i < this.batchListControl1.Count; i++)
            {
                if (this.batchListControl1[i].Status == BatchLineStatus.InQueue ||
                    this.batchListControl1[i].Status == BatchLineStatus.Transmitted)
                {
                    this.batchListControl1[i].Status = BatchLineStatus.Canceled;
                }
            }

            // Each executor that is still Running is stopped through StopSimulation, which handles
            // local and remote lines differently.
            for (int ex = 0; ex < this.executer.Length; ex++)
            {
                if (this.executer[ex] != null && this.executer[ex].Result == TheExecutorBase.ExRes.Running)
                {
                    this.StopSimulation(this.executer[ex].BatchLine, ex);
                }
            }

            // Remote jobs end on the next tick, which frees their executors and moves their log
            // files. Setting the count to 0 also disables the timer.
            if (!Properties.Settings.Default.UseCondor)
            {
                SimRunningCount = 0;

                // In local mode the summary status is written at once, since the timer has just
                // been switched off by the count of 0.
                this.AllSimulationsFinished();
            }
        }

        public void StopSelectedSimulation()
        {
            // CurrentRow is -1 when no row is selected.
            int line = this.batchListControl1.CurrentRow;
            if (line < 0)
            {
                MessageBox.Show("No simulation selected in batch list.",
                        "Cannot stop selected simulation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Thread holds the executor index the line was started on. That executor must still be
            // working on this line, or a finished line would stop another simulation.
            int ex = this.batchListControl1[line].Thread;
            // Unlike softkill, stopping is allowed in any executor state except Idle, as long as
            // the executor still holds this line.
            if (this.executer == null || ex >= this.executer.Length || this.executer[ex] == null
                || this.executer[ex].BatchLine != line || this.executer[ex].Result == TheExecutorBase.ExRes.Idle)
            {
                MessageBox.Show("The selected simulation is not running.",
                        "Cannot stop selected simulation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.StopSimulation(line, ex);
        }

        /// <summary>
        /// This part will cancel the simulation without saving checkpoint files. This feature is only supported in local mode.
        /// </summary>
        public void SoftkillSelectedSimulation()
        {
            // A softkill only creates a file in the simulation folder; it needs a local line whose
            // executor is still Running that line.
            int line = this.batchListControl1.CurrentRow;

            if (line < 0)
            {
                MessageBox.Show("No simulation selected in batch list.",
                        "Cannot softkill selected simulation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (this.batchListControl1[line].ExecutorMode == ExecutorMode.REMOTE)
            {
                MessageBox.Show("Softkill is not supported with RemoteExecution, use \"Stop Selected Simulation\" instead.");
                return;
            }

            // SOFT_KILL is created in the executor's simulation folder for that line. That executor must
            // still be running this line, or a finished line would softkill another simulation.
            int ex = this.batchListControl1[line].Thread;
            if (this.executer == null || ex >= this.executer.Length || this.executer[ex] == null
                || this.executer[ex].BatchLine != line || this.executer[ex].Result != TheExecutorBase.ExRes.Running)
            {
                MessageBox.Show("The selected simulation is not running.",
                        "Cannot softkill selected simulation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // An empty SOFT_KILL file is created in the executor's SimPath; the method returns
            // right away and does not wait for the simulation to end.
            var filename = Path.Combine(executer[ex].SimPath, "SOFT_KILL");
            FileStream fs = File.Create(filename);
            fs.Close();
        }

        /// <summary>
        /// Stops one line on executor ex. Remote lines that are already Done are left alone; others
        /// are force-stopped through the batch list, get an end tick and become Stopping. Local
        /// lines become Stopping before the executor's Stop is called, and their final status is
        /// set later by FinishSimThread from the executor's Result.
        /// </summary>
        private void StopSimulation(int line, int ex)
        {
            try
            {
                if (this.batchListControl1[line].ExecutorMode == ExecutorMode.REMOTE)
                {
                    if (this.batchListControl1[line].Status == BatchLineStatus.Done)
                    {
                        // nothing has to be stopped because remote computation is already finished
                        return;
                    }

                    // The cast gives null if the executor is not a remote one, and that case is
                    // passed on to ForceStopRemoteExecution as it is.
                    batchListControl1.ForceStopRemoteExecution(executer[ex] as TheExecutorRemote);

                    this.batchListControl1[line].EndTickCount = Environment.TickCount;

                    // when the simulation is too short then the endticks are the same as starttickcount
                    if (this.batchListControl1[line].StartTickCount == this.batchListControl1[line].EndTickCount)
                    {
                        int tickCounter = Environment.TickCount;
                        this.batchListControl1[line].EndTickCount = tickCounter;
                    }

                    this.batchListControl1[line].Status = BatchLineStatus.Stopping;
                    this.batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
                }
                else // local
                {
                    // Marking the line Stopping before calling Stop means the list already shows
                    // the change if Stop blocks or throws.
                    this.batchListControl1[line].Status = BatchLineStatus.Stopping;
                    this.batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);

                    if (executer[ex] != null)
                    {
                        this.executer[ex].Stop();
                    }
                }
            }
            catch (Exception e)
            {
                // Executors are numbered from 1 in the message, so executor index 0 appears as
                // "simulation 1".
                this.SimErrorMessage(e.Message, "while stopping simulation " + (ex + 1));
            }
        }

        /// <summary>
        /// Once a remote line is Done, Canceled or Error, its executor is released through
        /// SetExecutorFree so that later ticks can hand it the next queued line.
        /// </summary>
        private void CheckRemoteExecutionProcessForTermination(int line_, int ex_)
        {
            if (this.batchListControl1[line_].Status == BatchLineStatus.Done || this.batchListControl1[line_].Status == BatchLineStatus.Canceled || this.batchListControl1[line_].Status == BatchLineStatus.Error)
            {
                (this.executer[ex_] as TheExecutorRemote).SetExecutorFree();
                // The executor takes the next job, whose status must not be shown on this line.
                this.batchListControl1[line_].Executor = null;
            }
        }

        private void SimTimerEvent(object sender, EventArgs e)
        {
            // A tick that arrives while a previous tick is still running, for example during a
            // message box, is skipped entirely.
            if (this.inTimer)
            {
                return;
            }

            this.inTimer = true;
            // One timestamp is used for every line update of this tick, so all lines are refreshed
            // against the same moment.
            long tNow = DateTime.Now.Ticks;
            try
            {
                // Counts executors that are busy after this tick: those that start a line now plus
                // those that were already not Idle.
                int running = 0;

                for (int i = 0; i < executer.Length; i++)
                {
                    if (this.executer[i].Result == TheExecutorBase.ExRes.Idle)
                    {
                        while (l < this.batchListControl1.Count)
                        {
                            // 1) a queued simulation is started
                            if (this.batchListControl1[l].Status == BatchLineStatus.InQueue)
                            {
                                // In local mode an executor at or above MaxSimThreads starts
                                // nothing, but the loop still breaks without moving l, so the line
                                // stays queued for a lower executor on a later tick.
                                if (!Properties.Settings.Default.UseCondor
                                    && i < Properties.Settings.Default.MaxSimThreads)
                                {
                                    StartNextSimulationLokal(l, i);
                                    // wir haben soeben einen neuen Prozess gestartet
                                    running++;
                                }
                                else if (Properties.Settings.Default.UseCondor)
                                {
                                    StartNextSimulationRemote(l, i);
                                    // wir haben soeben einen neuen Prozess gestartet
                                    running++;
                                }

                                break;
                            }

                            // 2) batch lines that are not queued are skipped
                            l++;
                        }

                        // The output polling below is skipped for an executor that was idle when
                        // this tick began, even if it has just started a line; its output is read
                        // from the next tick on.
                        continue;
                    }

                    // wir haben nichts zu tun, weil bisherige Simulation dauert noch
                    running++;
                    // A busy executor's BatchLine names the line whose status, log and limits are
                    // handled in the rest of this pass.
                    int line = this.executer[i].BatchLine;

                    // ist this batch-line noch aktiv?
                    batchListControl1.UpdateBatchLine(line, tNow);

                    // Remote executors are freed here as soon as their line reaches a final
                    // status, which is why remote lines are checked on every tick.
                    if (batchListControl1[line].ExecutorMode == ExecutorMode.REMOTE)
                    {
                        this.CheckRemoteExecutionProcessForTermination(line, i);
                    }

                    if (this.executer[i].Result == TheExecutorBase.ExRes.Running)
                    {
                        // For the license types at positions 0 and 2 of LicenseFileTypeDisplay, a
                        // run older than 1000 * 60 * 5 = 300,000 ms (five minutes) since its
                        // executor started is stopped, and the runtime-limit note is added to the
                        // line's log.
                        if (batchListControl1[line].LicenseType.Equals(LicenseChecker.LicenseFileTypeDisplay[0]) ||
                        batchListControl1[line].LicenseType.Equals(LicenseChecker.LicenseFileTypeDisplay[2]))
                        {
                            if (Environment.TickCount - this.executer[i].StartTickCount > 1000 * 60 * 5)
                            {
                                try
                                {
                                    this.executer[i].Stop();

                                    batchListControl1[line].OutputLog.Append(">>> Runtime-limit for free demo licenses reached. Simulation was stopped." + Environment.NewLine);
                                    if (this.batchListControl1.CurrentRow == line)
                                    {
                                        this.outputLogTextBox.AppendText(">>> Runtime-limit for free demo licenses reached. Simulation was stopped." + Environment.NewLine);
                                    }
                                }
                                catch (Exception ex_)
                                {
                                    logger.Error(ex_, "Tried to Stop simulation but failed.");
                                }
                            }
                        }
                    }

                    // wir holen die Ausgabedaten der Simulation
                    string add = this.executer[i].GetOutputLog();

                    // gibt es denn Text? Das kann auch null sein!
                    if (add != null)
                    {
                        // Output is always kept in the line's buffer but appended to the text box
                        // only when that line is the selected row, so switching rows rebuilds the
                        // box from the buffer.
                        this.batchListControl1[line].OutputLog.Append(add);

                        if (this.batchListControl1.CurrentRow == line)
                        {
                            this.outputLogTextBox.AppendText(add);
                        }
                    }

                    // A buffer above 10,000,000 characters is moved to the executor's LogFile when
                    // clearing is enabled: the first such flush overwrites the file, later ones
                    // append, and then the buffer and the text box are emptied.
                    if (this.batchListControl1[line].OutputLog.Length > 10000000 && this.ClearOutputlogfield_)
                    {
                        // dieser Abschnitt wird nur im ersten Zeitdurchlauf abgearbeitet
                        if (this.batchListControl1[line].firstTimer)
                        {
                            System.IO.File.WriteAllText(
                                    this.executer[i].LogFile,
                                    this.batchListControl1[line].OutputLog.ToString());
                            // Clearing firstTimer makes every later write for this line an append,
                            // so the file keeps the whole log in order.
                            this.batchListControl1[line].firstTimer = false;
                        }
                        else
                        {
                            System.IO.File.AppendAllText(
                                      this.executer[i].LogFile,
                                      this.batchListControl1[line].OutputLog.ToString());
                        }

                        this.batchListControl1[line].OutputLog = new System.Text.StringBuilder();
                        this.outputLogTextBox.Text = "";
                    }

                    // etwa automatisch speichern:
                    if (Environment.TickCount - this.executer[i].TempTickCount <= (1000 * SaveLogInterval))
                    {
                        // Periodic saving waits until more than SaveLogInterval seconds have
                        // passed since the executor's last save; with an interval of 3, an
                        // executor saved 2,500 ms ago is done for this tick.
                        continue;
                    }

                    // reset temporary tick count
                    this.executer[i].TempTickCount = Environment.TickCount;

                    // The save timestamp has already been reset, so executors that are not
                    // Running, lines with periodic saving off and remote lines all restart their
                    // interval without writing anything.
                    if (this.executer[i].Result != TheExecutorBase.ExRes.Running || Properties.Settings.Default.Savelog_periodicaly == false ||
                        batchListControl1[line].ExecutorMode == ExecutorMode.REMOTE)
                    {
                        continue;
                    }

                    // dieser Abschnitt wird nur im ersten Zeitdurchlauf abgearbeitet
                    if (this.batchListControl1[line].firstTimer)
                    {
                        // While firstTimer is still set, each periodic save rewrites the file with
                        // the whole growing buffer; firstTimer is cleared only by the size flush
                        // above, and once it is clear the append branch below is taken instead.
                        System.IO.File.WriteAllText(
                            this.executer[i].LogFile,
                            this.batchListControl1[line].OutputLog.ToString());
                    }

                    // nach dem ersten GetOutputLog des Logfiles, kann die Ausgabe in das Logfile fortlaufen
                    if (!this.batchListControl1[line].firstTimer)
                    {
                        // After the first flush only the text gathered since the last write is
                        // appended, and the buffer is emptied so the same text is not written
                        // twice.
                        System.IO.File.AppendAllText(
                            this.executer[i].LogFile,
                            this.batchListControl1[line].OutputLog.ToString());
                        this.batchListControl1[line].OutputLog = new System.Text.StringBuilder();
                        this.outputLogTextBox.Text = "";
                    }
                }

                // The busy count replaces the previous value; reaching 0 disables the timer
                // through the setter, and the summary below is written whenever a tick ends with
                // nothing running.
                this.SimRunningCount = running;
                if (this.SimRunning == false)
                {
                    this.AllSimulationsFinished();
                }

                // Wir checken, ob ein Prozess gezwungen werden muss zu sterben
                if (Properties.Settings.Default.AutoCancelAfterTime)
                {
                    // Auto-cancel compares the run time with AutoCancelTimeMinutes * 60 * 1000 ms:
                    // 90 minutes gives 5,400,000 ms. With softkill chosen, a SOFT_KILL file is
                    // created again on every tick until the executor is no longer Running;
                    // otherwise the executor is stopped.
                    for (int i = 0; i < this.executer.Length; i++)
                    {
                        if (this.executer[i] != null && this.executer[i].Result == TheExecutorBase.ExRes.Running)
                        {
                            if (Environment.TickCount - this.executer[i].StartTickCount > (Properties.Settings.Default.AutoCancelTimeMinutes * 60f * 1000f))
                            {
                                try
                                {
                                    if (Properties.Settings.Default.AutoCancelTimeSoftkill)
                                    {
                                        System.IO.File.Create(Path.Combine(executer[i].SimPath, "SOFT_KILL")).Close();
                                    }
                                    else
                                    {
                                        this.executer[i].Stop();
                                    }
                                }
                                catch (Exception ex_)
                                {
                                    logger.Error(ex_, "Tried to StopAllExecutors but failed.");
                                }
                            }
                        }
                    }
                }
            }

            // catch MoveLogFileException
            catch (MoveLogFileException ex)
            {
                // A MoveLogFileException ends this tick early; the busy count is not updated, and
                // the next tick starts over, with inTimer still cleared below.
                logger.Error(ex, "MoveLogFileException ignored.");
                // ignore and patiently wait until the simulation is finished
                // in FinishSimThread the log file will be moved
            }
            catch (Exception ex)
            {
                // Any other failure shows a message box, forces the count to 0, which switches the
                // timer off and unprotects the list, and redraws all lines.
                this.SimErrorMessage(ex.Message, "in timer loop (unhandled)");
                this.SimRunningCount = 0;
                this.UpdateWholeBatchList();
            }

            this.inTimer = false;
        }

        /// <summary>
        /// Builds the idle summary from Done and Error counts; canceled or other lines count as
        /// neither. Three lines all Done over 65 seconds give "idle (all 3 simulations finished
        /// successfully in 00:01:05)", and 2 Done plus 1 Error give "idle (2 simulations finished
        /// successfully, 1 error in ...)".
        /// </summary>
        private void AllSimulationsFinished()
        {
            int done = 0, error = 0;
            for (int i = 0; i < this.batchListControl1.Count; i++)
            {
                if (this.batchListControl1[i].Status == BatchLineStatus.Done)
                {
                    done++;
                }
                else if (this.batchListControl1[i].Status == BatchLineStatus.Error)
                {
                    error++;
                }
            }

            string msg;
            switch (done)
            {
                case 0:
                    msg = "no simulation";
                    break;

                case 1:
                    msg = "1 simulation";
                    break;

                default:
                    msg = done + " simulations";
                    break;
            }

            // "all" is added only for more than one line, so a single Done line reads "1
            // simulation" and not "all 1 simulation".
            if (done == this.batchListControl1.Count && done > 1)
            {
                msg = "all " + msg;
            }

            msg = "idle (" + msg + " finished successfully";
            if (error != 0)
            {
                if (error == 1)
                {
                    msg = msg + ", 1 error";
                }
                else
                {
                    msg = msg + ", " + error + " errors";
                }
            }

            TimeSpan timespan = TimeSpan.FromMilliseconds(Environment.TickCount - this.startTickCount);
            // Days are folded into the hours field, so 1 day, 2 hours, 3 minutes and 4 seconds is
            // shown as 26:03:04.
            msg = msg + " in " + string.Format("{0:00}:{1:00}:{2:00}", timespan.Days * 24 + timespan.Hours, timespan.Minutes, timespan.Seconds) + ")";

            this.StatusLabel1.Text = msg;
        }

        /// <summary>
        /// Starts one remote line on executor ex in two phases: PrepareJob checks and prepares the
        /// job, then StartJob submits it. A failure in either phase marks the line Error; a failed
        /// preparation also removes the output folder if it is empty.
        /// </summary>
        private void StartNextSimulationRemote(int line, int ex)
        {
            string subFile;
            string pelrerelExecutable;
            string executerLogFileContent = "";

            var theExecutor = executer[ex] as TheExecutorRemote;

            // A new buffer is made per start, and refreshing the log box right away shows the
            // restarted line empty if it is the selected row.
            batchListControl1[line].OutputLog = new System.Text.StringBuilder(1024);
            batchListControl1[line].Status = BatchLineStatus.InQueue;
            this.BatchListControl1_CurrentRowChanged();

            theExecutor.BatchLine = line;
            batchListControl1[line].Thread = ex;
            theExecutor.InputFile = batchListControl1[line].LongFilename;

            // this subfolder must not exist yet:
            string folderName = Path.GetFileNameWithoutExtension(theExecutor.InputFile);
            // The output folder is the input file name without its extension plus
            // CalcDateExtension, so "C:\x\model.in" gives "model" followed by that extension.
            theExecutor.OutputFolder = folderName + theExecutor.CalcDateExtension();

            // Throws NNMissingFileException
            // before file are being uploaded prepare the whole things
            // check for presence of all required local files and throw an exception
            // if something is missing that is needed for the simulation
            try
            {
                try
                {
                    // Both error sets are handed to PrepareJob; on success the line moves from
                    // InQueue to Preparing.
                    executerLogFileContent = theExecutor.PrepareJob(theExecutor.InputFile, theExecutor.PelrerelVersion, errorMissingFilesInputFileTypes, errorLicenseInputFileTypes);
                    batchListControl1[line].Status = BatchLineStatus.Preparing;
                }
                catch (NNLicenseException licenseException)
                {
                    // The handler marks the line Error and logs the message; for a license type
                    // not seen in this run it throws, and that exception reaches the outer catch,
                    // which shows it in a message box.
                    this.HandleNNLicenseException(licenseException, line, "Remote");

                    // delete the output folder if it exists and is empty
                    if (Directory.Exists(theExecutor.OutputFolder) && !Directory.EnumerateFileSystemEntries(theExecutor.OutputFolder).Any())
                    {
                        System.IO.Directory.Delete(theExecutor.OutputFolder);
                    }

                    return;
                }
                catch (MissingFileException missingFileException)
                {
                    HandleMissingFileException(missingFileException, line, "Remote");

                    // delete the output folder if it exists and is empty
                    if (Directory.Exists(theExecutor.OutputFolder) && !Directory.EnumerateFileSystemEntries(theExecutor.OutputFolder).Any())
                    {
                        System.IO.Directory.Delete(theExecutor.OutputFolder);
                    }

                    return;
                }
                catch (HTCondorSlotConfigurationNotAvailableException slotException)
                {
                    // The slot configuration error is rethrown as a plain exception so the outer
                    // generic catch shows its message and marks the line Error.
                    throw new Exception(slotException.Message);
                }
            }
            catch (InvalidExecutionMixedPoolException)
            {
                MessageBox.Show("RemoteExecution pool contains more than one operating system. Please limit execution to one operating system (Tools / Options for Cloud Computing...).",
                            "Error while starting Remote Simulation",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);

                // set unsuccessful status
                batchListControl1[line].Status = BatchLineStatus.Error;
                // A start time is recorded even on failure, so the row shows when the attempt was
                // made.
                batchListControl1[line].StartTime = DateTime.Now;

                // delete the output folder if it exists and is empty
                if (Directory.Exists(theExecutor.OutputFolder) && !Directory.EnumerateFileSystemEntries(theExecutor.OutputFolder).Any())
                {
                    System.IO.Directory.Delete(theExecutor.OutputFolder);
                }

                return;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message,
                            "Error while starting Remote Simulation",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);

                // set unsuccessful status
                batchListControl1[line].Status = BatchLineStatus.Error;
                batchListControl1[line].StartTime = DateTime.Now;

                // delete the output folder if it exists and is empty
                if (Directory.Exists(theExecutor.OutputFolder) && !Directory.EnumerateFileSystemEntries(theExecutor.OutputFolder).Any())
                {
                    System.IO.Directory.Delete(theExecutor.OutputFolder);
                }

                return;
            }
            finally
            {
                // This finally block also runs on each early return above, so the line is redrawn
                // whatever the result of preparation.
                batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
                this.batchListControl1.Update();
            }

            if (Properties.Settings.Default.DebugOutput == true)
            {
                // With DebugOutput on, the text returned by PrepareJob is added to the line's log.
                batchListControl1[line].OutputLog.Append(executerLogFileContent);
            }

            pelrerelExecutable = Properties.Settings.Default.CondorSubmitExecutable;

            // assemble full path + filename of file in which the pelrerel submit file will be built
            try
            {
                InputFileType pelrerelVersion = batchListControl1[line].Type;

                // The submit file is placed in the system temp folder and named after the input
                // file: "C:\x\model.in" gives "model.sub" there.
                subFile = Path.Combine(Path.GetTempPath(),
                    Path.GetFileNameWithoutExtension(batchListControl1[line].LongFilename) + ".sub");

                // throws HTCondorConnectionIssueException with a full localized message, copy it in the arguments above and use message box/log
                theExecutor.StartJob(pelrerelExecutable, subFile, pelrerelVersion, folderName);

                // job for cluster has been submitted
                batchListControl1[line].ExecutorMode = ExecutorMode.REMOTE;
                // All three tick counts start equal at submit time; StopSimulation and
                // FinishSimThread treat equal start and end ticks as an end time that has not been
                // set yet.
                int tickCounter = Environment.TickCount;
                batchListControl1[line].TempTickCount = tickCounter;
                batchListControl1[line].StartTickCount = tickCounter;
                batchListControl1[line].EndTickCount = tickCounter;
                batchListControl1[line].StartTime = System.DateTime.Now;
                batchListControl1[line].Status = BatchLineStatus.Running;

                batchListControl1[line].Hostname = theExecutor.GetRemoteServiceName() + " ()";

                batchListControl1[line].Executor = theExecutor;
                // Selecting the submitted line and then raising the row-change handler makes the
                // log box show this line's output.
                batchListControl1.CurrentRow = line;
                batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
                this.batchListControl1.Update();
                this.BatchListControl1_CurrentRowChanged();
                batchListControl1[line].firstTimer = true;
                // SaveLogInterval is a single field, so the value read at the latest start applies
                // to the periodic saves of every executor.
                this.SaveLogInterval = (int)Math.Ceiling(Properties.Settings.Default.Savelog_period);
            }
            catch (Exception submitException)
            {
                // Line breaks of the form "\r\n" are removed from the error text before it is
                // shown.
                MessageBox.Show("Could not submit job to RemoteExecution: \n\n" + submitException.Message.Replace("\r\n", ""),
                    "Cluster Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                batchListControl1[line].Status = BatchLineStatus.Error;
                batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
            }
        }

        /// <summary>
        /// Marks the line Error and logs the message, showing it in the text box when the line is
        /// selected. Only the first license error per input type in a run, and never one for
        /// InputFileType.none, is thrown on, with the Local or Remote prefix, to the caller's
        /// message box.
        /// </summary>
        private void HandleNNLicenseException(NNLicenseException exception, int line, string type)
        {
            batchListControl1[line].Status = BatchLineStatus.Error;

            batchListControl1[line].OutputLog.Append(exception.Message);

            if (line == batchListControl1.CurrentRow)
            {
                outputLogTextBox.AppendText(exception.Message);
            }


            if (!errorLicenseInputFileTypes.Contains(exception.InputFileType) && exception.InputFileType != InputFileType.none)
            {
                errorLicenseInputFileTypes.Add(exception.InputFileType);

                throw new Exception(type + " Computing License Error:" + Environment.NewLine + exception.Message);
            }
        }

        /// <summary>
        /// Start Local Simulation
        /// </summary>
        /// <param name="line"></param>
        /// <param name="ex"></param>
        private void StartNextSimulationLokal(int line, int ex)
        {
            // Start and end ticks are set before the executor starts so the row shows a time while
            // preparing; they are replaced by the executor's own values after GoLocal.
            int tc = Environment.TickCount;
            this.batchListControl1[line].StartTickCount = tc;
            this.batchListControl1[line].EndTickCount = tc;
            this.batchListControl1[line].TempTickCount = tc;
            this.batchListControl1[line].StartTime = System.DateTime.Now;
            this.batchListControl1[line].Status = BatchLineStatus.Preparing;
            this.batchListControl1.CurrentRow = line;

            batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
            this.batchListControl1.Update();

            this.batchListControl1[line].Thread = ex;
            this.batchListControl1[line].OutputLog = new System.Text.StringBuilder(1024);
            this.BatchListControl1_CurrentRowChanged();
            // firstTimer makes the first log write for this run overwrite the file instead of
            // appending to an older log.
            this.batchListControl1[line].firstTimer = true;
            this.SaveLogInterval = (int)Math.Ceiling(Properties.Settings.Default.Savelog_period);

            TheExecutorLocal theExecutor;
            // A slot that does not hold a local executor is given a new one, subscribed to
            // nothing, before this line is started.
            if (this.executer[ex] is TheExecutorLocal)
            {
                theExecutor = (TheExecutorLocal)this.executer[ex];
            }
            else
            {
                theExecutor = new TheExecutorLocal(this);
                this.executer[ex] = theExecutor;
            }

            try
            {
                theExecutor.InputFile = this.batchListControl1[line].LongFilename;
                theExecutor.BatchLine = line;
                try
                {
                    // Throws for missing resource files or licenses; the handlers below decide
                    // whether a message box appears, and the finally block redraws the line in
                    // every case.
                    theExecutor.AllResourceFilesPresent();
                }
                catch (MissingFileException ex_)
                {
                    HandleMissingFileException(ex_, line, "Local");
                    return;
                }
                catch (NNLicenseException exLic_)
                {
                    HandleNNLicenseException(exLic_, line, "Local");
                    return;
                }
                finally
                {
                    batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
                    this.batchListControl1.Update();
                }

                // Lines from a sweep pass their sweep path and true to GoLocal; other lines pass
                // an empty path and false.
                if (this.batchListControl1[line].IsFromSweep)
                {
                    theExecutor.GoLocal(this.batchListControl1[line].PathFromSweep, true);
                }
                else
                {
                    theExecutor.GoLocal("", false);
                }

                this.batchListControl1[line].StartTickCount = theExecutor.StartTickCount;
                this.batchListControl1[line].EndTickCount = theExecutor.StartTickCount;
                this.batchListControl1[line].TempTickCount = theExecutor.TempTickCount;
                this.batchListControl1[line].Status = BatchLineStatus.Running;

                batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
                // Right after start the log file is created or overwritten with the buffer, while
                // firstTimer stays set.
                System.IO.File.WriteAllText(theExecutor.LogFile, this.batchListControl1[line].OutputLog.ToString());
            }
            catch (Exception e)
            {
                // Any other failure, including an exception thrown on by the missing-file or
                // license handlers, shows a message box and marks the line Error.
                MessageBox.Show(e.Message,
                    "Error while starting Local Simulation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                this.batchListControl1[line].Status = BatchLineStatus.Error;
                batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
                this.batchListControl1.Update();
            }
        }

        /// <summary>
        /// Same pattern as the license handler: the line is marked Error and logged, and only a
        /// newly seen input type other than none is thrown on to the caller.
        /// </summary>
        private void HandleMissingFileException(MissingFileException exception, int line, string executerType)
        {
            batchListControl1[line].Status = BatchLineStatus.Error;

            batchListControl1[line].OutputLog.Append(exception.Message);

            if (line == batchListControl1.CurrentRow)
            {
                outputLogTextBox.AppendText(exception.Message);
            }


            if (!errorMissingFilesInputFileTypes.Contains(exception.InputFileType) && exception.InputFileType != InputFileType.none)
            {
                errorMissingFilesInputFileTypes.Add(exception.InputFileType);

                throw new Exception(executerType + " Computing Error - Missing Files:" + Environment.NewLine + exception.Message);
            }
        }

        /// <summary>
        /// Replaces the text box with the selected line's buffer and scrolls to its end; with no
        /// selection (-1) the box is cleared. After a flush the buffer holds only text written
        /// since then.
        /// </summary>
        private void BatchListControl1_CurrentRowChanged()
        {
            if (this.batchListControl1.CurrentRow < 0)
            {
                this.outputLogTextBox.Clear();
                return;
            }

            this.outputLogTextBox.Text = this.batchListControl1[this.batchListControl1.CurrentRow].OutputLog.ToString();
            this.outputLogTextBox.SelectionStart = this.outputLogTextBox.Text.Length;
            this.outputLogTextBox.ScrollToCaret();
        }

        /// <summary>
        /// Runs when an executor raises ExecuterFinished. The line is marked Finishing; result
        /// files can then be replaced by checksums; the last output is read and saved; an end tick
        /// is stamped if none was set; and the executor's Result decides the final status.
        /// </summary>
        private void FinishSimThread(TheExecutorBase executer, EventArgs e)
        {
            int line = executer.BatchLine;

            this.batchListControl1[line].Status = BatchLineStatus.Finishing;
            batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
            this.batchListControl1.Update();

            string d = executer.SimPath;

            if (Properties.Settings.Default.ReplaceDataWithChecksum && d != "")
            {
                try
                {
                    SciData scidata;
                    // Files are sorted and then walked in reverse, so within one folder model.fld
                    // is handled before model.dat and model.coord, which are deleted after the
                    // .fld is replaced by its checksum.
                    string[] files = System.IO.Directory.GetFiles(d, "*.*", System.IO.SearchOption.AllDirectories);
                    System.Array.Sort(files);
                    for (int j = files.Length - 1; j >= 0; j--)
                    {
                        switch (Path.GetExtension(files[j]).ToLower())
                        {
                            case ".dat":
                                scidata = new SciData();
                                try
                                {
                                    scidata.ReadASCII(files[j]);
                                    // A readable .dat becomes one line "checksum: " with five
                                    // decimals; an unreadable one is deleted, and a failed delete
                                    // is only logged.
                                    System.IO.File.WriteAllText(files[j], "checksum: " + scidata.Checksum().ToString("0.00000"));
                                }
                                catch
                                {
                                    try
                                    {
                                        System.IO.File.Delete(files[j]);
                                    }
                                    catch (Exception ex)
                                    {
                                        logger.Error(ex, "Tried to delete file but failed.");
                                    }
                                }

                                break;
                            case ".fld":
                                scidata = new SciData();
                                try
                                {
                                    scidata.ReadAVS(files[j]);
                                    // .fld and .vtr files become the bare checksum with six
                                    // decimals; read failures are only logged and the file is
                                    // kept.
                                    System.IO.File.WriteAllText(files[j], "" + scidata.Checksum().ToString("0.000000"));
                                    System.IO.File.Delete(System.IO.Path.ChangeExtension(files[j], ".dat"));
                                    System.IO.File.Delete(System.IO.Path.ChangeExtension(files[j], ".coord"));
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex, "Tried to ReadAVS but failed.");
                                }

                                break;
                            case ".vtr":
                                scidata = new SciData();
                                try
                                {
                                    scidata.ReadVTR(files[j]);
                                    System.IO.File.WriteAllText(files[j], "" + scidata.Checksum().ToString("0.000000"));
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex, "Tried to ReadVTR but failed.");
                                }

                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure outside the single-file handlers, such as listing the folder, is
                    // reported in an ERROR.txt file in the simulation folder instead of a message
                    // box.
                    System.IO.File.WriteAllText(System.IO.Path.Combine(d, "ERROR.txt"),
                        "Error while replacing output data by checksum:" + Environment.NewLine + ex.Message);
                }
            }

            // nach dem das Output-Log gespeichert wurde, aktualisieren, erneut auslesen und im Editor ausgeben
            try
            {
                // Output the executor produced after the last tick is collected here, so the final
                // log is complete before it is saved.
                string s = executer.GetOutputLog();
                if (s != null)
                {
                    this.batchListControl1[line].OutputLog.Append(s);
                    if (this.batchListControl1.CurrentRow == line)
                    {
                        this.outputLogTextBox.AppendText(s);
                    }
                }

                if (d != "")
                {
                    // we need "WriteOutput"-Info to recognize finished Remote-Sims (to display them as finished)
                    SaveLog(line, true);
                }

                // If the end tick was never moved from the start tick, the current tick count is
                // used as the end.
                if (this.batchListControl1[line].StartTickCount == this.batchListControl1[line].EndTickCount)
                {
                    int tickCounter = Environment.TickCount;
                    this.batchListControl1[line].EndTickCount = tickCounter;
                }

                // Finished, Canceled and Error map to Done, Canceled and Error; any other Result
                // leaves the line in Finishing.
                switch (executer.Result)
                {
                    case TheExecutorBase.ExRes.Finished:
                        this.batchListControl1[line].Status = BatchLineStatus.Done;
                        break;
                    case TheExecutorBase.ExRes.Canceled:
                        this.batchListControl1[line].Status = BatchLineStatus.Canceled;
                        break;
                    case TheExecutorBase.ExRes.Error:
                        this.batchListControl1[line].Status = BatchLineStatus.Error;

                        // Show License necessity box
                        if (this.batchListControl1[line].OutputLog.ToString().Contains("Error license:"))
                        {
                            string parentFolder = null;
                            string softwareName = null;

                            // get necessary information
                            InputFileType inputFileType = executer.PelrerelVersion;
                            switch (inputFileType)
                            {
                                case InputFileType.galralia:
                                    parentFolder = Path.GetDirectoryName(Properties.Settings.Default.NN3ExeWin);
                                    softwareName = "pelrerel³";
                                    break;
                                case InputFileType.teltetor:
                                    parentFolder = Path.GetDirectoryName(Properties.Settings.Default.TELTETORExeWin);
                                    softwareName = "pelrerel++";
                                    break;
                                default:
                                    parentFolder = "(unknown location)";
                                    softwareName = "<name of software>";
                                    break;
                            }

                            SimErrorMessage(
                                "No valid license file found." + Environment.NewLine
                                + Environment.NewLine + "Please copy your license file for the " + softwareName + " software"
                                + " into the license folder:" + Environment.NewLine + parentFolder + Environment.NewLine
                                + Environment.NewLine + "Please contact 'support@softwarevendor.example' if you need a new license.",
                                "while checking license");
                        }
                        break;
                }

                batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
            }
            catch (MoveLogFileException ex)
            {
                // The line stays in Finishing in this case, since the status switch above is not
                // reached.
                logger.Error(ex, "MoveLogFileException ignored.");
                // ignore and patiently wait until the simulation is finished
            }
            catch (Exception ex)
            {
                // Any other failure while finishing marks the line Error and shows the message.
                this.batchListControl1[line].Status = BatchLineStatus.Error;
                batchListControl1.UpdateBatchLine(line, System.DateTime.Now.Ticks);
                this.SimErrorMessage(ex.Message, "while finishing simulation");
            }
        }

        /// <summary>
        /// Shows a modal error box titled "Error " followed by the context, for example "Error
        /// while finishing simulation".
        /// </summary>
        private void SimErrorMessage(string message, string context)
        {
            MessageBox.Show(
                        message,
                        "Error " + context,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
        }

        // after pressing ToolBar button: save Logs
        // do not do this for remote clients because then it will share stdout/stderr with REST service
        // so here no information arrives anymore
        public void IntermediateSaveLog()
        {
            // The check reads the host of the line held by executor 0 and rejects the request if
            // that host contains "CONDOR" in any casing.
            if (this.batchListControl1[this.executer[0].BatchLine].Hostname.ToUpper().Contains("CONDOR"))
            {
                MessageBox.Show("This feature is not supported in remote computing mode.",
                    "Cannot save Log Files",
                    MessageBoxButtons.OK);
                return;
            }

            // Saves the log of each line whose executor is Running and then redraws the main
            // form's graph once more.
            for (int i = 0; i < this.executer.Length; i++)
            {
                if (this.executer[i] != null && this.executer[i].Result == TheExecutorBase.ExRes.Running)
                {
                    this.SaveLog(this.executer[i].BatchLine, false);
                }
            }

            if (this.mainForm != null)
            {
                this.mainForm.UpdateGraph();
            }
        }

        /// <summary>
        /// Writes a line's buffer to the log file of the executor stored in its Thread property.
        /// While firstTimer is set the file is overwritten and the buffer kept; otherwise the
        /// buffer is appended and emptied, and the text box is cleared only when endsim is false.
        /// </summary>
        private void SaveLog(int line, bool endsim)
        {
            int Thread = this.batchListControl1[line].Thread;

            if (this.batchListControl1[line].firstTimer)
            {
                System.IO.File.WriteAllText(this.executer[Thread].LogFile, this.batchListControl1[line].OutputLog.ToString());
            }
            else
            {
                System.IO.File.AppendAllText(this.executer[Thread].LogFile, this.batchListControl1[line].OutputLog.ToString());

                this.batchListControl1[line].OutputLog = new System.Text.StringBuilder();
                if (!endsim)
                {
                    this.outputLogTextBox.Text = "";
                }
            }

            if (mainForm != null)
            {
                mainForm.UpdateGraph();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components before the base control is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the selected line's buffer; text is added to it only for the selected row.
        /// </summary>
        private System.Windows.Forms.RichTextBox outputLogTextBox;
        private IContainer components;
        /// <summary>
        /// Public, so other code can reach the batch rows and their status, executor and log
        /// fields.
        /// </summary>
        public BatchListControl batchListControl1;
        private OpenFileDialog openFileDialog1;
        private StatusStrip statusStrip1;
        private SplitContainer splitContainer1;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.outputLogTextBox = new System.Windows.Forms.RichTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.batchListControl1 = new evtalio.BatchListControl();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputLogTextBox
            // 
            this.outputLogTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.outputLogTextBox.DetectUrls = false;
            this.outputLogTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputLogTextBox.HideSelection = false;
            this.outputLogTextBox.Location = new System.Drawing.Point(0, 1);
            this.outputLogTextBox.MaxLength = 100;
            this.outputLogTextBox.Name = "outputLogTextBox";
            this.outputLogTextBox.ReadOnly = true;
            this.outputLogTextBox.Size = new System.Drawing.Size(627, 221);
            this.outputLogTextBox.TabIndex = 0;
            this.outputLogTextBox.Text = "";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "in";
            this.openFileDialog1.Filter = "Input files|*.in;*.negf;*.tmplt;*.xml|All files|*.*";
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "Add input files to batch list";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1,
            this.StatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 455);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(627, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(26, 17);
            this.StatusLabel1.Text = "idle";
            this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Size = new System.Drawing.Size(0, 17);
            this.StatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitContainer1.Panel1.Controls.Add(this.batchListControl1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.splitContainer1.Panel2.Controls.Add(this.outputLogTextBox);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
            this.splitContainer1.Size = new System.Drawing.Size(627, 455);
            this.splitContainer1.SplitterDistance = 227;
            this.splitContainer1.TabIndex = 5;
            // 
            // batchListControl1
            // 
            this.batchListControl1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.batchListControl1.CurrentRow = -1;
            this.batchListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchListControl1.Location = new System.Drawing.Point(0, 4);
            this.batchListControl1.Name = "batchListControl1";
            this.batchListControl1.Protect = false;
            this.batchListControl1.Size = new System.Drawing.Size(627, 222);
            this.batchListControl1.TabIndex = 3;
            this.batchListControl1.RowCountChanged += new evtalio.RowCountChangedEventHandler(this.BatchListControl1_RowCountChanged);
            this.batchListControl1.CurrentRowChanged += new evtalio.CurrentRowChangedEventHandler(this.BatchListControl1_CurrentRowChanged);
            // 
            // RunControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "RunControl";
            this.Size = new System.Drawing.Size(627, 477);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the run state and, after a run, the summary written by AllSimulationsFinished.
        /// </summary>
        private ToolStripStatusLabel StatusLabel1;
        /// <summary>
        /// Cleared by every change of SimRunningCount; this control sets it to nothing else.
        /// </summary>
        private ToolStripStatusLabel StatusLabel2;

        #endregion
    }
}
