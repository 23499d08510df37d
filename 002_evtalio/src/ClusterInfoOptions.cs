/*
 * An options page that shows the state of an HTCondor pool, lets the user choose which pool
 * machines may take jobs, and can switch HTCondor use off entirely. The constructor restores the
 * saved switch and install path, then LoadCondorTab asks the remote execution service for the pool
 * configuration, fills the info labels, and lets showPoolInfo rebuild the machine list and total
 * the unclaimed slots. The initializing flag stops the path and toggle handlers from reloading the
 * tab while the constructor sets their values. The changeAllCalled flag stops the per-item handler
 * from recomputing the tri-state box while check-all runs. On OK, SaveUserOptions writes the
 * switch and the checked machines to the service and to settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using evtalio.Options;
using evtalio.RemoteExecutionService;
using evtalio.RemoteExecutionService.Pool;
using evtalio.RemoteExecutionService.Exceptions;
using evtalio.Properties;
using System.Drawing;
using System.Collections.Generic;


namespace evtalio
{
    #region ClusterInfoOptions
    /// <summary>
    /// SaveUserOptions overrides the base control's hook and receives the result the options dialog
    /// closed with.
    /// </summary>
    public class ClusterInfoOptions : PelrerelOptionsControl
    {
        public ClusterInfoOptions()
        {
            // Must be set before the constructor assigns the toggle and the path text box, because
            // their change handlers would otherwise each run LoadCondorTab before the one
            // deliberate call below.
            initializing = true;
            InitializeComponent();

            this.AutoScaleDimensions = new SizeF((float)7.0, (float)15.0);
            this.AutoScaleMode = AutoScaleMode.Font;

            // The service reference has to be in place before LoadCondorTab and SaveUserOptions
            // run, since both call into it.
            remExecutionService = mainFormRef.getRemoteExecutionService();

            HTCondorEmergencyButton.Checked = Settings.Default.CondorEmergencySwitchOff;
            // If the saved value differs from the designer default, the CheckedChanged handler has
            // already done this, but when it stays checked no event fires, so the explicit call
            // covers that case.
            SetCondorFieldsAvailability(!HTCondorEmergencyButton.Checked);

            try
            {
                // Two GetDirectoryName calls strip the file name and then the bin folder, so a
                // path like C:\condor\bin\condor_submit.exe yields C:\condor. This matches how
                // instPathTB_TextChanged rebuilds the executable paths under bin.
                var InstallPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(Settings.Default.CondorSubmitExecutable));
                instPathTB.Text = InstallPath;
            }
            catch (Exception e)
            {
                // A malformed stored path is only logged, and the text box is left as the designer
                // created it.
                optionsLogger.Error(e, "Tried to do something but failed.");
            }

            // Cleared before LoadCondorTab, so if that call switches HTCondor off and flips the
            // toggle, the handler runs LoadCondorTab once more. The nested run finds the toggle
            // already checked and goes no further.
            initializing = false;

            LoadCondorTab();

            // initialize checkbox that is checked/unchecked by mouse
            if (CloudListBox.CheckedItems.Count == 0)
            {
                // The list was just filled by LoadCondorTab, so the tri-state box can be derived
                // from it. For example, with 5 machines and 3 checked it becomes Indeterminate.
                checkBox_AllClusterItems.CheckState = CheckState.Unchecked;
            }
            else
            {
                if (CloudListBox.Items.Count > CloudListBox.CheckedItems.Count)
                {
                    checkBox_AllClusterItems.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    checkBox_AllClusterItems.CheckState = CheckState.Checked;
                }
            }

            // Runs after LoadCondorTab, so while CondorSimRunning4Tools is set, the path, browse
            // button and machine list stay locked whatever SetCondorFieldsAvailability decided.
            condorOpenButton.Enabled = instPathTB.Enabled = CloudListBox.Enabled = !Settings.Default.CondorSimRunning4Tools;
        }

        /// <summary>
        /// Does nothing unless the dialog returned OK.
        /// </summary>
        public override void SaveUserOptions(DialogResult returnValue)
        {
            // Save condor options pool and number of instances
            if (returnValue == DialogResult.OK)
            {
                if (CloudListBox.Enabled)
                {
                    if (CloudListBox.Items.Count >= CloudListBox.CheckedItems.Count)
                    {
                        if (CloudListBox.CheckedItems.Count == 0)
                        {
                            // switch off because no item selected always means switch off
                            HTCondorEmergencyButton.Checked = true;
                        }
                    }
                }

                // Copied to Settings.Default only, with no Save call here, unlike the automatic
                // switch-off in LoadCondorTab.
                Settings.Default.CondorEmergencySwitchOff = HTCondorEmergencyButton.Checked;

                if ((!HTCondorEmergencyButton.Checked) && (CloudListBox.Enabled))
                {
                    // set default values in settings
                    var customMachineNames = new ExecutionConfiguration();
                    // Each checked entry is the full display line built in showPoolInfo, including
                    // its index prefix and slot details, not the bare machine name.
                    foreach (var selectedMachine in CloudListBox.CheckedItems)
                    {
                        customMachineNames.Add(selectedMachine.ToString());
                    }

                    // The service gets the new limits first, then the same selection is stored as
                    // a string, which showPoolInfo reads back through InitMachineLimits on the
                    // next load.
                    remExecutionService.SetCurrentMachineLimits(customMachineNames);
                    Settings.Default.CondorOptionsLimitInstances = customMachineNames.GetConfigurationAsString();
                }
            }
        }

        /// <summary>
        /// Setting Checked here can raise HTCondorEmergencyButton_CheckedChanged, which calls back
        /// into this method with the same value. The second pass changes nothing further, so the
        /// two stay consistent.
        /// </summary>
        private void SetCondorFieldsAvailability(bool IsHTCondorEnabled)
        {
            HTCondorClusterGB.Enabled = IsHTCondorEnabled;
            CloudListBox.Enabled = IsHTCondorEnabled;
            checkBox_AllClusterItems.Enabled = IsHTCondorEnabled;

            if (IsHTCondorEnabled)
            {
                this.HTCondorEmergencyButton.Text = "Disable HTCondor";
                this.HTCondorEmergencyButton.Checked = false;
            }
            else
            {
                this.HTCondorEmergencyButton.Text = "Enable HTCondor";
                this.HTCondorEmergencyButton.Checked = true;
            }
        }

        /// <summary>
        /// Reached from the constructor and from the toggle and path handlers once initializing is
        /// false. It refreshes the labels and, when the pool lists machines, the machine list.
        /// </summary>
        private void LoadCondorTab()
        {
            PoolConfiguration pool;
            try
            {
                pool = remExecutionService.GetPoolConfiguration();
            }
            catch (RemoteExecutionTimeoutException)
            {
                // On a timeout only the button text changes, and the switch-off is saved at once.
                // The labels, the list and the toggle's checked state keep their previous values.
                DialogResult result = MessageBox.Show("HTCondor cluster not found. I tried for 5 seconds and then gave up.",
                                                        "HTCondor not available (request timeout).",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                this.HTCondorEmergencyButton.Text = "Enable HTCondor";
                Settings.Default.CondorEmergencySwitchOff = true;
                Settings.Default.Save();
                return;
            }

            IDictionary <string,MachineConfiguration> currentPoolDic = pool.MachineConfigurationDic;

            // Update GUI labels
            string availConnectionText = "";
            // The pool counts as connected only when the switch is on and the service reports it
            // available. Otherwise the switch-off is persisted immediately, even if the dialog is
            // later cancelled.
            if ((!Settings.Default.CondorEmergencySwitchOff) && (remExecutionService.IsPoolAvailable()))
            {
                availConnectionText = "Pool connected. ";
                HTCondorClusterGB.BackColor = Color.Honeydew;
            }
            else
            {
                availConnectionText = "No pool connection. ";
                HTCondorClusterGB.BackColor = Color.Transparent;
                Settings.Default.CondorEmergencySwitchOff = true;   // switch off automatically if no access to cluster
                Settings.Default.Save();                            // save even if OK is not clicked
                SetCondorFieldsAvailability(false);
            }

            // Because the branch above may have just set the switch off, a local connection is
            // reported only when the pool check also passed.
            if ((!Settings.Default.CondorEmergencySwitchOff) && (remExecutionService.IsLocalConnectionAvailable()))
            {
                availConnectionText += "Local service connected.";
            }
            else
            {
                availConnectionText += "No local connection.";
            }
            AvailConnectionLabel.Text = availConnectionText;

            // Labels start from the cached settings values and are overwritten below by whatever
            // non-empty values the pool returned. The domain always comes from the pool.
            PoolNameLabel2.Text = Settings.Default.CondorPoolName;
            MasterNameLabel2.Text = Settings.Default.CondorMasterHostName;
            MasterDomainLabel2.Text = pool.DomainName;
            LocalPCLabel2.Text = Settings.Default.LocalPcInfo;
            CondorVersLabel2.Text = Settings.Default.CondorVersionName;
            ipLabel2.Text = Settings.Default.LocalIP;
            ProcessorLabel2.Text = Settings.Default.LocalProcessorInfo;

            if (pool.Name != "") { PoolNameLabel2.Text = pool.Name; }
            if (pool.masterMachineName != "") { MasterNameLabel2.Text = pool.masterMachineName; }
            if (pool.CondorVersion != "") { CondorVersLabel2.Text = pool.CondorVersion; }
            int nrAvailableExecutionSlots = 0;
            // With an empty machine dictionary the list is not rebuilt, so it keeps its previous
            // items, and the available count stays 0.
            if ((currentPoolDic.Count > 0)) { nrAvailableExecutionSlots = showPoolInfo(currentPoolDic); }

            // If the cached pool name contains "unknown", no slot count is shown. Otherwise, with
            // CondorDefaultMaxExe 8 and 6 unclaimed slots, the label reads "8 (6 available)".
            if (Settings.Default.CondorPoolName.Contains("unknown"))
            {
                NumberInstancesLabel2.Text = "unknown";
            }
            else
            {
                // Note that condor_submit might refuse to use the maximum number of license right away
                // Example: if condor_status says 8 cores, is it because there is another job using half of them?
                NumberInstancesLabel2.Text = Settings.Default.CondorDefaultMaxExe.ToString() + " ("+nrAvailableExecutionSlots+" available)";
            }
        }

        /// <summary>
        /// Rebuilds CloudListBox with one line per machine, in dictionary order, and returns the
        /// sum of SlotCountUnclaimed over all machines.
        /// </summary>
        private int showPoolInfo(IDictionary<string, MachineConfiguration> currentPoolDic)
        {
            if (currentPoolDic.Count == 0)
                return 0;

            // The saved selection string is loaded into the service before it is queried, so the
            // check states below reflect the last saved selection.
            remExecutionService.InitMachineLimits(Settings.Default.CondorOptionsLimitInstances);
            bool firstime = false;
            // With no saved limits (null or empty), every machine starts checked.
            if (remExecutionService.GetCurrentMachineLimits() == null || remExecutionService.GetCurrentMachineLimits().Count() == 0)
                firstime = true;

            // to be checked or not
            bool checkMachine = false;
            ExecutionConfiguration machineLimits = new ExecutionConfiguration();
            if (!firstime)
                machineLimits = remExecutionService.GetCurrentMachineLimits();

            // variables for counting 
            int nrOfThreadsInSlot = 0;
            int nrOfMachines = 0;
            int availableSlot = 0;
            int availableSlotTotal = 0;

            // add items to the list
            CloudListBox.Items.Clear();
            // Turning sorting off, though the designer enables it, keeps the items in insertion
            // order so the "1:", "2:" numbering reads in sequence.
            CloudListBox.Sorted = false;
            // send to the listbox our list of available machines
            foreach (MachineConfiguration machine in currentPoolDic.Values)
            {
                string ui = "";
                if (firstime)
                    checkMachine = true;
                else
                    checkMachine = machineLimits.Contains(machine.MachineName);

                nrOfMachines++;
                // For example, the third machine starts as "3: " followed by its name.
                ui = ui + nrOfMachines.ToString() + ": " + machine.MachineName;

                nrOfThreadsInSlot = machine.SlotCount;
                availableSlot = machine.SlotCountUnclaimed;
                availableSlotTotal += availableSlot;

                ui += " \t";
                ui = ui + "Logical Processors: " + machine.nrOfThreadsInMachine.ToString() + " \t ";
                // Shows unclaimed slots over total slots, followed by SlotMaxCPU in parentheses.
                ui = ui + "free: " + availableSlot.ToString() + "/" + nrOfThreadsInSlot.ToString() + "(" + machine.SlotMaxCPU.ToString() + ") \t ";
                // Memory is divided by 1024 and rounded, so 16384 is shown as 16.
                ui = ui + "RAM: " + (Math.Round(machine.totalMemory / 1024.0)).ToString() + " GB \t ";
                ui = ui + "MFlops: " + (machine.kFlops / 1024).ToString() + " \t ";
                ui = ui + " " + machine.operatingSystem + " \t ";
                ui = ui + " " + machine.architecture + " \t ";
                // Disk is divided by 1024 twice and rounded to two decimals.
                double diskGB = System.Math.Round(machine.totalDisk / 1024.0 / 1024.0, 2);
                // Pads for rough column alignment: values above 100 get no padding, values above
                // 10 get three spaces, and smaller values get four. For example, 45.25 becomes "
                // 45.25" and 3.5 becomes "    3.5".
                ui = ui + "DSK: " + (diskGB > 100.0 ? diskGB.ToString() : "   " + (diskGB > 10.0 ? diskGB.ToString() : " " + diskGB.ToString())) + " GB \t ";
                // Removes the "$CondorVersion: " prefix so only the version text remains.
                ui = ui + "VER: " + machine.condorVersion.Replace("$CondorVersion: ", "") + " \t ";


                ui += " SLOTS: ";

                var cnt = 0;
                // Slots are numbered from 1 within each machine and appended in brackets after the
                // machine details.
                foreach (SlotConfiguration slot in machine.SlotConfigurationDic.Values)
                {
                    cnt++;
                    ui += " [";
                    ui = ui + cnt.ToString() + ":";
                    ui = ui + "THR: " + slot.nrOfThreadsinSlot.ToString() + " \t ";
                    ui = ui + "TYP: " + slot.slotType + " \t ";
                    ui = ui + "RAM: " + (Math.Round(slot.memory / 1024.0)).ToString() + " GB \t ";
                    ui = ui + "DSK: " + (Math.Round(slot.totalSlotDisk / 1024.0 / 1024.0, 2)).ToString() + " GB \t ";
                    ui += "] ";
                }

                CloudListBox.Items.Add(ui, checkMachine);
            }
            return availableSlotTotal;
        }

        #region GUIevents

        /// <summary>
        /// The switch is written to settings as soon as it is clicked, not only when OK is pressed.
        /// </summary>
        private void HTCondorEmergencyButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.CondorEmergencySwitchOff = HTCondorEmergencyButton.Checked;
            if (HTCondorEmergencyButton.Checked)
            {
                SetCondorFieldsAvailability(false);
            }
            else
            {
                SetCondorFieldsAvailability(true);
            }

            // this simulates clicking the open button of the condor try-out tab
            if (!initializing) LoadCondorTab();
        }

        /// <summary>
        /// Fires on every keystroke. Text that is not an existing directory is ignored, so partial
        /// typing leaves the stored executable paths unchanged.
        /// </summary>
        private void instPathTB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Directory.Exists(instPathTB.Text))
                {
                    // All five tool paths are rebuilt under the bin folder of the chosen install
                    // directory.
                    Settings.Default.CondorSubmitExecutable = Path.Combine(instPathTB.Text, "bin", "condor_submit.exe");
                    Settings.Default.CondorStatusExecutable = Path.Combine(instPathTB.Text, "bin", "condor_status.exe");
                    Settings.Default.CondorQueryExecutable = Path.Combine(instPathTB.Text, "bin", "condor_q.exe");
                    Settings.Default.CondorRemoveExecutable = Path.Combine(instPathTB.Text, "bin", "condor_rm.exe");
                    Settings.Default.CondorHistoryExecutable = Path.Combine(instPathTB.Text, "bin", "condor_history.exe");

                    // this simulates clicking the open button of the condor try-out tab
                    if (!initializing) LoadCondorTab();
                }
            }
            catch (Exception f)
            {
                optionsLogger.Error(f, "Tried to do something but failed.");
            }
        }

        /// <summary>
        /// Opens the folder browser at the current path when that path exists.
        /// </summary>
        private void condorOpenButton_Click(object sender, EventArgs e)
        {
            miscFolderBrowserDialog.Description = "Choose HTCondor installation path (e.g. C:\\condor)";
            miscFolderBrowserDialog.ShowNewFolderButton = false;
            try
            {
                if (Directory.Exists(instPathTB.Text))
                {
                    miscFolderBrowserDialog.SelectedPath = instPathTB.Text;
                }
            }
            catch (Exception f)
            {
                optionsLogger.Error(f, "Tried to do something but failed.");
            }

            // Cancelling leaves the path untouched. Accepting sets the text, and
            // instPathTB_TextChanged then updates the executable paths and reloads the tab.
            if (miscFolderBrowserDialog.ShowDialog() != DialogResult.OK) return;
            instPathTB.Text = miscFolderBrowserDialog.SelectedPath;
        }
        #endregion

        #region CheckAll

        /// <summary>
        /// True only while checkBox_AllClusterItems_Click is setting every item, so
        /// CloudListBox_ItemCheck skips its per-item recount.
        /// </summary>
        private bool changeAllCalled = false;
        /// <summary>
        /// True during construction, so the path and toggle handlers update settings without
        /// calling LoadCondorTab.
        /// </summary>
        private bool initializing = false;

        /// <summary>
        /// The designer turns AutoCheck off, so this handler sets the state itself: Unchecked goes
        /// to Checked, while Checked or Indeterminate goes to Unchecked.
        /// </summary>
        private void checkBox_AllClusterItems_Click(object sender, EventArgs e)
        {
            // toggle checkbox
            if (checkBox_AllClusterItems.CheckState == CheckState.Unchecked)
            {
                checkBox_AllClusterItems.CheckState = CheckState.Checked;
            }
            else
            {
                checkBox_AllClusterItems.CheckState = CheckState.Unchecked;
            }

            changeAllCalled = true;
            for (int i = 0; i < CloudListBox.Items.Count; i++)
            {
                // checked: check all items; unchecked: uncheck all items
                CloudListBox.SetItemChecked(i, checkBox_AllClusterItems.Checked);
            }
            // Reset after the loop so later clicks on single items update the tri-state box again.
            changeAllCalled = false;
        }

        /// <summary>
        /// ItemCheck fires before the change takes effect, so CheckedItems.Count is still the old
        /// count and is adjusted by one. For example, with 4 items and 3 checked, checking the last
        /// one gives 4, and the box becomes Checked.
        /// </summary>
        private void CloudListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // we need this so that checkbox only set default the very first time the block is called
            // if this is not done and the user changes the checkbox, the checkbox value would change immediately again
            if (changeAllCalled == true) return;

            // current number of checked items
            int checkedItemsCount = CloudListBox.CheckedItems.Count;

            // Check or uncheck checkbox
            // when an item is checked now
            if ((e.NewValue == CheckState.Checked) && (e.CurrentValue == CheckState.Unchecked))
            {
                checkedItemsCount += 1;
            }
            else
            {
                checkedItemsCount -= 1;
            }

            // check/uncheck checkbox in the beginning
            if (checkedItemsCount == 0)
            {
                // no item is checked
                checkBox_AllClusterItems.CheckState = CheckState.Unchecked;
            }
            else
            {
                if (CloudListBox.Items.Count > checkedItemsCount)
                {
                    checkBox_AllClusterItems.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    // all items are checked
                    checkBox_AllClusterItems.CheckState = CheckState.Checked;
                }
            }
        }
        #endregion CheckAll

        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit Dispose, then lets
            // the base control clean up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.HTCondorFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.condorExeFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.HTCondorEmergencyButton = new System.Windows.Forms.CheckBox();
            this.condorOpenButton = new System.Windows.Forms.Button();
            this.instPathTB = new System.Windows.Forms.TextBox();
            this.instPathLabel = new System.Windows.Forms.Label();
            this.HTCondorClusterGB = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.condorVersLabel = new System.Windows.Forms.Label();
            this.MasterDomainLabel = new System.Windows.Forms.Label();
            this.MasterNameLabel = new System.Windows.Forms.Label();
            this.PoolNameLabel = new System.Windows.Forms.Label();
            this.NumberInstancesLabel = new System.Windows.Forms.Label();
            this.ipLabel = new System.Windows.Forms.Label();
            this.ProcessorLabel = new System.Windows.Forms.Label();
            this.LocalPCLabel = new System.Windows.Forms.Label();
            this.HTCondorStatusLabel = new System.Windows.Forms.Label();
            this.CondorVersLabel2 = new System.Windows.Forms.Label();
            this.MasterDomainLabel2 = new System.Windows.Forms.Label();
            this.MasterNameLabel2 = new System.Windows.Forms.Label();
            this.PoolNameLabel2 = new System.Windows.Forms.Label();
            this.NumberInstancesLabel2 = new System.Windows.Forms.Label();
            this.ipLabel2 = new System.Windows.Forms.Label();
            this.ProcessorLabel2 = new System.Windows.Forms.Label();
            this.LocalPCLabel2 = new System.Windows.Forms.Label();
            this.AvailConnectionLabel = new System.Windows.Forms.Label();
            this.checkBox_AllClusterItems = new System.Windows.Forms.CheckBox();
            this.CloudListBox = new System.Windows.Forms.CheckedListBox();
            this.HTCondorFLP.SuspendLayout();
            this.condorExeFLP.SuspendLayout();
            this.HTCondorClusterGB.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // HTCondorFLP
            // 
            this.HTCondorFLP.AutoScroll = true;
            this.HTCondorFLP.Controls.Add(this.condorExeFLP);
            this.HTCondorFLP.Controls.Add(this.HTCondorClusterGB);
            this.HTCondorFLP.Controls.Add(this.checkBox_AllClusterItems);
            this.HTCondorFLP.Controls.Add(this.CloudListBox);
            this.HTCondorFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HTCondorFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.HTCondorFLP.Location = new System.Drawing.Point(0, 0);
            this.HTCondorFLP.Name = "HTCondorFLP";
            this.HTCondorFLP.Padding = new System.Windows.Forms.Padding(3);
            this.HTCondorFLP.Size = new System.Drawing.Size(526, 400);
            this.HTCondorFLP.TabIndex = 0;
            this.HTCondorFLP.WrapContents = false;
            // 
            // condorExeFLP
            // 
            this.condorExeFLP.Controls.Add(this.instPathLabel);
            this.condorExeFLP.Controls.Add(this.instPathTB);
            this.condorExeFLP.Controls.Add(this.condorOpenButton);
            this.condorExeFLP.Controls.Add(this.HTCondorEmergencyButton);
            this.condorExeFLP.Location = new System.Drawing.Point(3, 3);
            this.condorExeFLP.Margin = new System.Windows.Forms.Padding(0);
            this.condorExeFLP.Name = "condorExeFLP";
            this.condorExeFLP.Padding = new System.Windows.Forms.Padding(2);
            this.condorExeFLP.Size = new System.Drawing.Size(523, 38);
            this.condorExeFLP.TabIndex = 30;
            // 
            // HTCondorEmergencyButton
            // 
            this.HTCondorEmergencyButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.HTCondorEmergencyButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.HTCondorEmergencyButton.AutoSize = true;
            this.HTCondorEmergencyButton.BackColor = System.Drawing.SystemColors.Control;
            this.HTCondorEmergencyButton.Checked = true;
            this.HTCondorEmergencyButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.HTCondorEmergencyButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.HTCondorEmergencyButton.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.HTCondorEmergencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HTCondorEmergencyButton.Location = new System.Drawing.Point(372, 2);
            this.HTCondorEmergencyButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.HTCondorEmergencyButton.Name = "HTCondorEmergencyButton";
            this.HTCondorEmergencyButton.Size = new System.Drawing.Size(109, 25);
            this.HTCondorEmergencyButton.TabIndex = 62;
            this.HTCondorEmergencyButton.Text = "Enable HTCondor";
            this.HTCondorEmergencyButton.UseVisualStyleBackColor = false;
            this.HTCondorEmergencyButton.CheckedChanged += new System.EventHandler(this.HTCondorEmergencyButton_CheckedChanged);
            // 
            // condorOpenButton
            // 
            this.condorOpenButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.condorOpenButton.Location = new System.Drawing.Point(322, 3);
            this.condorOpenButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.condorOpenButton.Name = "condorOpenButton";
            this.condorOpenButton.Size = new System.Drawing.Size(47, 23);
            this.condorOpenButton.TabIndex = 0;
            this.condorOpenButton.Text = "...";
            this.condorOpenButton.UseVisualStyleBackColor = true;
            this.condorOpenButton.Click += new System.EventHandler(this.condorOpenButton_Click);
            // 
            // instPathTB
            // 
            this.instPathTB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.instPathTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.instPathTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.instPathTB.Location = new System.Drawing.Point(103, 3);
            this.instPathTB.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.instPathTB.Name = "instPathTB";
            this.instPathTB.Size = new System.Drawing.Size(216, 23);
            this.instPathTB.TabIndex = 5;
            this.instPathTB.TextChanged += new System.EventHandler(this.instPathTB_TextChanged);
            // 
            // instPathLabel
            // 
            this.instPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.instPathLabel.AutoSize = true;
            this.instPathLabel.Location = new System.Drawing.Point(5, 7);
            this.instPathLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.instPathLabel.Name = "instPathLabel";
            this.instPathLabel.Size = new System.Drawing.Size(95, 15);
            this.instPathLabel.TabIndex = 6;
            this.instPathLabel.Text = "Installation path:";
            // 
            // HTCondorClusterGB
            // 
            this.HTCondorClusterGB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.HTCondorClusterGB.Controls.Add(this.flowLayoutPanel1);
            this.HTCondorClusterGB.Location = new System.Drawing.Point(3, 41);
            this.HTCondorClusterGB.Margin = new System.Windows.Forms.Padding(0);
            this.HTCondorClusterGB.Name = "HTCondorClusterGB";
            this.HTCondorClusterGB.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.HTCondorClusterGB.Size = new System.Drawing.Size(519, 209);
            this.HTCondorClusterGB.TabIndex = 29;
            this.HTCondorClusterGB.TabStop = false;
            this.HTCondorClusterGB.Text = "HTCondor cluster info";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.condorVersLabel);
            this.flowLayoutPanel1.Controls.Add(this.MasterDomainLabel);
            this.flowLayoutPanel1.Controls.Add(this.MasterNameLabel);
            this.flowLayoutPanel1.Controls.Add(this.PoolNameLabel);
            this.flowLayoutPanel1.Controls.Add(this.NumberInstancesLabel);
            this.flowLayoutPanel1.Controls.Add(this.ipLabel);
            this.flowLayoutPanel1.Controls.Add(this.ProcessorLabel);
            this.flowLayoutPanel1.Controls.Add(this.LocalPCLabel);
            this.flowLayoutPanel1.Controls.Add(this.HTCondorStatusLabel);
            this.flowLayoutPanel1.Controls.Add(this.CondorVersLabel2);
            this.flowLayoutPanel1.Controls.Add(this.MasterDomainLabel2);
            this.flowLayoutPanel1.Controls.Add(this.MasterNameLabel2);
            this.flowLayoutPanel1.Controls.Add(this.PoolNameLabel2);
            this.flowLayoutPanel1.Controls.Add(this.NumberInstancesLabel2);
            this.flowLayoutPanel1.Controls.Add(this.ipLabel2);
            this.flowLayoutPanel1.Controls.Add(this.ProcessorLabel2);
            this.flowLayoutPanel1.Controls.Add(this.LocalPCLabel2);
            this.flowLayoutPanel1.Controls.Add(this.AvailConnectionLabel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(511, 187);
            this.flowLayoutPanel1.TabIndex = 79;
            // 
            // condorVersLabel
            // 
            this.condorVersLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.condorVersLabel.AutoSize = true;
            this.condorVersLabel.Location = new System.Drawing.Point(3, 3);
            this.condorVersLabel.Margin = new System.Windows.Forms.Padding(3);
            this.condorVersLabel.Name = "condorVersLabel";
            this.condorVersLabel.Size = new System.Drawing.Size(102, 15);
            this.condorVersLabel.TabIndex = 67;
            this.condorVersLabel.Text = "HTCondor version";
            // 
            // MasterDomainLabel
            // 
            this.MasterDomainLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MasterDomainLabel.AutoSize = true;
            this.MasterDomainLabel.Location = new System.Drawing.Point(3, 24);
            this.MasterDomainLabel.Margin = new System.Windows.Forms.Padding(3);
            this.MasterDomainLabel.Name = "MasterDomainLabel";
            this.MasterDomainLabel.Size = new System.Drawing.Size(152, 15);
            this.MasterDomainLabel.TabIndex = 69;
            this.MasterDomainLabel.Text = "Domain of central manager";
            // 
            // MasterNameLabel
            // 
            this.MasterNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MasterNameLabel.AutoSize = true;
            this.MasterNameLabel.Location = new System.Drawing.Point(3, 45);
            this.MasterNameLabel.Margin = new System.Windows.Forms.Padding(3);
            this.MasterNameLabel.Name = "MasterNameLabel";
            this.MasterNameLabel.Size = new System.Drawing.Size(142, 15);
            this.MasterNameLabel.TabIndex = 49;
            this.MasterNameLabel.Text = "Name of central manager";
            // 
            // PoolNameLabel
            // 
            this.PoolNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.PoolNameLabel.AutoSize = true;
            this.PoolNameLabel.Location = new System.Drawing.Point(3, 66);
            this.PoolNameLabel.Margin = new System.Windows.Forms.Padding(3);
            this.PoolNameLabel.Name = "PoolNameLabel";
            this.PoolNameLabel.Size = new System.Drawing.Size(80, 15);
            this.PoolNameLabel.TabIndex = 48;
            this.PoolNameLabel.Text = "Name of pool";
            // 
            // NumberInstancesLabel
            // 
            this.NumberInstancesLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.NumberInstancesLabel.AutoSize = true;
            this.NumberInstancesLabel.Location = new System.Drawing.Point(3, 87);
            this.NumberInstancesLabel.Margin = new System.Windows.Forms.Padding(3);
            this.NumberInstancesLabel.Name = "NumberInstancesLabel";
            this.NumberInstancesLabel.Size = new System.Drawing.Size(147, 15);
            this.NumberInstancesLabel.TabIndex = 50;
            this.NumberInstancesLabel.Text = "Number of execution slots";
            // 
            // ipLabel
            // 
            this.ipLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ipLabel.AutoSize = true;
            this.ipLabel.Location = new System.Drawing.Point(3, 108);
            this.ipLabel.Margin = new System.Windows.Forms.Padding(3);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(60, 15);
            this.ipLabel.TabIndex = 65;
            this.ipLabel.Text = "IP address";
            // 
            // ProcessorLabel
            // 
            this.ProcessorLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ProcessorLabel.AutoSize = true;
            this.ProcessorLabel.Location = new System.Drawing.Point(3, 129);
            this.ProcessorLabel.Margin = new System.Windows.Forms.Padding(3);
            this.ProcessorLabel.Name = "ProcessorLabel";
            this.ProcessorLabel.Size = new System.Drawing.Size(58, 15);
            this.ProcessorLabel.TabIndex = 63;
            this.ProcessorLabel.Text = "Processor";
            // 
            // LocalPCLabel
            // 
            this.LocalPCLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LocalPCLabel.AutoSize = true;
            this.LocalPCLabel.Location = new System.Drawing.Point(3, 150);
            this.LocalPCLabel.Margin = new System.Windows.Forms.Padding(3);
            this.LocalPCLabel.Name = "LocalPCLabel";
            this.LocalPCLabel.Size = new System.Drawing.Size(128, 15);
            this.LocalPCLabel.TabIndex = 61;
            this.LocalPCLabel.Text = "Local PC (Name, RAM)";
            // 
            // HTCondorStatusLabel
            // 
            this.HTCondorStatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.HTCondorStatusLabel.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.HTCondorStatusLabel, true);
            this.HTCondorStatusLabel.Location = new System.Drawing.Point(3, 171);
            this.HTCondorStatusLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.HTCondorStatusLabel.Name = "HTCondorStatusLabel";
            this.HTCondorStatusLabel.Size = new System.Drawing.Size(39, 15);
            this.HTCondorStatusLabel.TabIndex = 55;
            this.HTCondorStatusLabel.Text = "Status";
            // 
            // CondorVersLabel2
            // 
            this.CondorVersLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CondorVersLabel2.AutoSize = true;
            this.CondorVersLabel2.BackColor = System.Drawing.Color.Transparent;
            this.CondorVersLabel2.Location = new System.Drawing.Point(161, 3);
            this.CondorVersLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.CondorVersLabel2.Name = "CondorVersLabel2";
            this.CondorVersLabel2.Size = new System.Drawing.Size(57, 15);
            this.CondorVersLabel2.TabIndex = 68;
            this.CondorVersLabel2.Text = "unknown";
            // 
            // MasterDomainLabel2
            // 
            this.MasterDomainLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MasterDomainLabel2.AutoSize = true;
            this.MasterDomainLabel2.BackColor = System.Drawing.Color.Transparent;
            this.MasterDomainLabel2.Location = new System.Drawing.Point(161, 24);
            this.MasterDomainLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.MasterDomainLabel2.Name = "MasterDomainLabel2";
            this.MasterDomainLabel2.Size = new System.Drawing.Size(57, 15);
            this.MasterDomainLabel2.TabIndex = 70;
            this.MasterDomainLabel2.Text = "unknown";
            // 
            // MasterNameLabel2
            // 
            this.MasterNameLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MasterNameLabel2.AutoSize = true;
            this.MasterNameLabel2.BackColor = System.Drawing.Color.Transparent;
            this.MasterNameLabel2.Location = new System.Drawing.Point(161, 45);
            this.MasterNameLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.MasterNameLabel2.Name = "MasterNameLabel2";
            this.MasterNameLabel2.Size = new System.Drawing.Size(57, 15);
            this.MasterNameLabel2.TabIndex = 52;
            this.MasterNameLabel2.Text = "unknown";
            // 
            // PoolNameLabel2
            // 
            this.PoolNameLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.PoolNameLabel2.AutoSize = true;
            this.PoolNameLabel2.BackColor = System.Drawing.Color.Transparent;
            this.PoolNameLabel2.Location = new System.Drawing.Point(161, 66);
            this.PoolNameLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.PoolNameLabel2.Name = "PoolNameLabel2";
            this.PoolNameLabel2.Size = new System.Drawing.Size(57, 15);
            this.PoolNameLabel2.TabIndex = 51;
            this.PoolNameLabel2.Text = "unknown";
            // 
            // NumberInstancesLabel2
            // 
            this.NumberInstancesLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.NumberInstancesLabel2.AutoSize = true;
            this.NumberInstancesLabel2.BackColor = System.Drawing.Color.Transparent;
            this.NumberInstancesLabel2.Location = new System.Drawing.Point(161, 87);
            this.NumberInstancesLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.NumberInstancesLabel2.Name = "NumberInstancesLabel2";
            this.NumberInstancesLabel2.Size = new System.Drawing.Size(57, 15);
            this.NumberInstancesLabel2.TabIndex = 53;
            this.NumberInstancesLabel2.Text = "unknown";
            // 
            // ipLabel2
            // 
            this.ipLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ipLabel2.AutoSize = true;
            this.ipLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ipLabel2.Location = new System.Drawing.Point(161, 108);
            this.ipLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.ipLabel2.Name = "ipLabel2";
            this.ipLabel2.Size = new System.Drawing.Size(57, 15);
            this.ipLabel2.TabIndex = 66;
            this.ipLabel2.Text = "unknown";
            // 
            // ProcessorLabel2
            // 
            this.ProcessorLabel2.AutoSize = true;
            this.ProcessorLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ProcessorLabel2.Location = new System.Drawing.Point(161, 129);
            this.ProcessorLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.ProcessorLabel2.Name = "ProcessorLabel2";
            this.ProcessorLabel2.Size = new System.Drawing.Size(57, 15);
            this.ProcessorLabel2.TabIndex = 71;
            this.ProcessorLabel2.Text = "unknown";
            // 
            // LocalPCLabel2
            // 
            this.LocalPCLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LocalPCLabel2.AutoSize = true;
            this.LocalPCLabel2.BackColor = System.Drawing.Color.Transparent;
            this.LocalPCLabel2.Location = new System.Drawing.Point(161, 150);
            this.LocalPCLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.LocalPCLabel2.Name = "LocalPCLabel2";
            this.LocalPCLabel2.Size = new System.Drawing.Size(57, 15);
            this.LocalPCLabel2.TabIndex = 62;
            this.LocalPCLabel2.Text = "unknown";
            // 
            // AvailConnectionLabel
            // 
            this.AvailConnectionLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.AvailConnectionLabel.AutoSize = true;
            this.AvailConnectionLabel.Location = new System.Drawing.Point(161, 171);
            this.AvailConnectionLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.AvailConnectionLabel.Name = "AvailConnectionLabel";
            this.AvailConnectionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AvailConnectionLabel.Size = new System.Drawing.Size(44, 15);
            this.AvailConnectionLabel.TabIndex = 54;
            this.AvailConnectionLabel.Text = "Cluster";
            // 
            // checkBox_AllClusterItems
            // 
            this.checkBox_AllClusterItems.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBox_AllClusterItems.AutoCheck = false;
            this.checkBox_AllClusterItems.AutoSize = true;
            this.checkBox_AllClusterItems.Checked = true;
            this.checkBox_AllClusterItems.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AllClusterItems.Location = new System.Drawing.Point(7, 250);
            this.checkBox_AllClusterItems.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.checkBox_AllClusterItems.Name = "checkBox_AllClusterItems";
            this.checkBox_AllClusterItems.Size = new System.Drawing.Size(125, 19);
            this.checkBox_AllClusterItems.TabIndex = 14;
            this.checkBox_AllClusterItems.Text = "Check/Uncheck all";
            this.checkBox_AllClusterItems.ThreeState = true;
            this.checkBox_AllClusterItems.UseVisualStyleBackColor = true;
            this.checkBox_AllClusterItems.Click += new System.EventHandler(this.checkBox_AllClusterItems_Click);
            // 
            // CloudListBox
            // 
            this.CloudListBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CloudListBox.CheckOnClick = true;
            this.CloudListBox.FormattingEnabled = true;
            this.CloudListBox.HorizontalScrollbar = true;
            this.CloudListBox.Location = new System.Drawing.Point(4, 269);
            this.CloudListBox.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.CloudListBox.Name = "CloudListBox";
            this.CloudListBox.Size = new System.Drawing.Size(518, 130);
            this.CloudListBox.Sorted = true;
            this.CloudListBox.TabIndex = 0;
            this.CloudListBox.Tag = "";
            this.CloudListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CloudListBox_ItemCheck);
            // 
            // ClusterInfoOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HTCondorFLP);
            this.Name = "ClusterInfoOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.HTCondorFLP.ResumeLayout(false);
            this.HTCondorFLP.PerformLayout();
            this.condorExeFLP.ResumeLayout(false);
            this.condorExeFLP.PerformLayout();
            this.HTCondorClusterGB.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Designer
        /// <summary>
        /// Remains null unless the designer adds components that need it, which is why Dispose
        /// checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel HTCondorFLP;
        private GroupBox HTCondorClusterGB;
        private Label MasterDomainLabel2;
        private Label MasterDomainLabel;
        private Label CondorVersLabel2;
        private Label condorVersLabel;
        private Label ipLabel2;
        private Label ipLabel;
        private Label ProcessorLabel;
        private Label LocalPCLabel2;
        private Label LocalPCLabel;
        private CheckBox checkBox_AllClusterItems;
        /// <summary>
        /// Public, unlike the other controls. Its item texts are what SaveUserOptions hands to the
        /// service.
        /// </summary>
        public CheckedListBox CloudListBox;
        private Label HTCondorStatusLabel;
        private Label AvailConnectionLabel;
        private Label NumberInstancesLabel2;
        private Label MasterNameLabel2;
        private Label PoolNameLabel2;
        private Label NumberInstancesLabel;
        private Label MasterNameLabel;
        private Label PoolNameLabel;
        private Button condorOpenButton;
        private TextBox instPathTB;
        private Label instPathLabel;
        private FlowLayoutPanel condorExeFLP;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label ProcessorLabel2;
        #endregion Designer

        /// <summary>
        /// Checked means HTCondor is switched off. Its caption is kept in step by
        /// SetCondorFieldsAvailability and by the timeout branch of LoadCondorTab.
        /// </summary>
        private CheckBox HTCondorEmergencyButton;
        #endregion Designer
    }
    #endregion ClusterInfoOptions
}
