/*
 * Shows and edits the HTCondor cluster settings in Settings.Default that are used to submit
 * simulations through an IRemoteExecutionService. The constructor loads the stored values into the
 * controls. initializeCondorTab then asks the service for the pool configuration, fills the status
 * labels and, through showPoolInfo, lists each pool machine with a check taken from the service's
 * current machine limits. Some values, such as the five executable paths and the switch-off flag,
 * are written to Settings.Default as soon as they change. FormClosing can veto closing when no
 * machine is checked. FormClosed then writes the remaining choices and saves, but only when
 * DialogResult is OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Diagnostics;

using evtalio.Properties;
using NLog;
using Autofac.Features.ResolveAnything;
using evtalio.RemoteExecutionService;
using evtalio.RemoteExecutionService.Pool;
using evtalio.RemoteExecutionService.Exceptions;

namespace evtalio
{
    /// <summary>
    /// Options form for cloud computing with HTCondor.
    /// Lets the user set the HTCondor installation path, choose the machines of the pool
    /// and set the properties used when submitting simulations.
    /// The window should be modal, e.g. opened with ShowDialog().
    /// </summary>
    public class OptionsFormCondor : Form
    {
        public IServiceProvider Services { get; set; }

        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// True while the constructor loads stored values. Handlers check it so that assigning
        /// controls during loading does not query the pool. The constructor calls
        /// initializeCondorTab itself once the flag is cleared.
        /// </summary>
        private bool initializing;

        /// <summary>
        /// Supplies the pool configuration, the connection checks and the machine limits read in
        /// showPoolInfo and written back on OK.
        /// </summary>
        private IRemoteExecutionService _remoteExecutionService;

        /// <summary>
        /// Constructor
        /// </summary>
        public OptionsFormCondor(IRemoteExecutionService remoteExecutionService)
        {
            // Must be set before the assignments below raise CheckedChanged and TextChanged, so
            // those handlers skip the pool query.
            initializing = true;

            _remoteExecutionService = remoteExecutionService;

            InitializeComponent();



            // The designer starts this button as checked, so assigning false raises
            // HTCondorEmergencyButton_CheckedChanged. That handler also writes the flag back and
            // sets the button caption.
            HTCondorEmergencyButton.Checked = Settings.Default.CondorEmergencySwitchOff;
            HTCondorGroupBox.Enabled = !HTCondorEmergencyButton.Checked;




            // condor
            try
            {
                // The stored submit executable sits at install\bin\condor_submit.exe, so taking
                // the directory twice gives the install folder. For example,
                // C:\condor\bin\condor_submit.exe becomes C:\condor. Assigning Text raises
                // TextChanged, which rebuilds all five executable paths from that folder.
                condorpath_installation.Text = Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.CondorSubmitExecutable));
            }
            catch (Exception e)
            {
                logger.Error(e, "Tried to do something but failed.");
            }
        
            this.initializing = false;

            // Runs after initializing is cleared. It fills CloudListBox, which the select-all
            // state below depends on.
            initializeCondorTab();

            // Matches the select-all box to the checks showPoolInfo just set: none, all, or some.
            // An empty list counts as none and gives Unchecked.
            if (CloudListBox.CheckedItems.Count == 0)
            {
                checkBox_AllClusterItems.CheckState = CheckState.Unchecked;
            } else if (CloudListBox.Items.Count == CloudListBox.CheckedItems.Count)
            {
                checkBox_AllClusterItems.CheckState = CheckState.Checked;
            } else
            {
                checkBox_AllClusterItems.CheckState = CheckState.Indeterminate;
            }

            // When both limits are positive, the spin box runs from 1 to the default maximum and
            // the user value is clamped to it. For example, with user 25 and default 10 the value
            // is 10, and with user 4 it is 4. Otherwise the range starts at 0 and the value is 0.
            // Maximum is assigned before Value because NumericUpDown throws when Value falls
            // outside its range.
            if (Settings.Default.CondorUserMaxExe > 0 && Settings.Default.CondorDefaultMaxExe > 0)
            {
                this.maxSimHTCondor.Minimum = 1;
                if (Settings.Default.CondorUserMaxExe < Settings.Default.CondorDefaultMaxExe)
                {
                    this.maxSimHTCondor.Maximum = Settings.Default.CondorDefaultMaxExe;
                    this.maxSimHTCondor.Value = Settings.Default.CondorUserMaxExe;
                }
                else
                {
                    this.maxSimHTCondor.Maximum = Settings.Default.CondorDefaultMaxExe;
                    this.maxSimHTCondor.Value = Settings.Default.CondorDefaultMaxExe;
                }

            } else
            {
                this.maxSimHTCondor.Minimum = 0;
                this.maxSimHTCondor.Maximum = Settings.Default.CondorDefaultMaxExe;
                this.maxSimHTCondor.Value = 0;
            }

            // Minimum is lowered from the designer's 1 to 0 so that 0, which the label calls
            // automatic decision, is a valid value. The designer's maximum of 16 is left in place.
            if (Settings.Default.CondorRequestCPU >0)
            { 
                this.requestCPU.Minimum = 0;
                this.requestCPU.Value = Settings.Default.CondorRequestCPU;
            }
            else
            { 
                this.requestCPU.Minimum = 0;
                this.requestCPU.Value = 0;
            }


            // While the stored running flag is set, the machine list and path controls are locked.
            // A disabled CloudListBox also makes FormClosed skip writing machine limits and
            // FormClosing skip its empty-selection prompt.
            CloudListBox.Enabled = condoropenbutton.Enabled = condorpath_installation.Enabled = !Settings.Default.CondorSimRunning4Tools;


            procLabel.Text = "Processor Identifier: " + Settings.Default.LocalProcessorIdent;
            dotNetLabel.Text = Settings.Default.LocalDotNetFramework;
            osLabel.Text = "Operating system: " + Settings.Default.LocalOS_Version;

            CondorSubmitParams.Text = Settings.Default.CondorSubmitParams;
            // Any value other than ANY or LINUX, WINDOWS included, selects the Windows radio
            // button.
            switch (Settings.Default.CondorPoolOSTarget)
            {
                case RemoteServicePoolOS.ANY:
                    this.poolRbAny.Checked = true;
                    break;
                case RemoteServicePoolOS.LINUX:
                    this.poolRbLinux.Checked = true;
                    break;
                case RemoteServicePoolOS.WINDOWS:
                default:
                    this.poolRbWindows.Checked = true;
                    break;
            }
        }

        

        /// <summary>
        /// Event handler called when the OptionsForm close.
        /// If the user is closing the OptionsForm by clicking the Ok button, then the Dialog's result value will contain
        /// DialogResult.OK. This means that CloseWindow_Click is first called. OptionsForm's close is called next.
        /// Here we are checking that the result value is OK and then we set the correct variables.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OptionsFormCondor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel, the window's close box, and the FormClosing branch that turns the result
            // into Cancel all skip this block, so nothing is saved here in those cases.
            if (this.DialogResult == DialogResult.OK)
            {
                Settings.Default.CondorEmergencySwitchOff = HTCondorEmergencyButton.Checked;
                // only update machine limits if condor is not deactivated -> else, the user can not distinguish between not using condor, because machine limits = 0, or not updating in the config-dialog
                if (!HTCondorEmergencyButton.Checked && CloudListBox.Enabled)
                {
                    // Limits are rebuilt from scratch out of the checked entries. Each entry is
                    // the full display line built in showPoolInfo, not a bare machine name.
                    ExecutionConfiguration machineLimits = new ExecutionConfiguration();
                    foreach (String machine in CloudListBox.CheckedItems)
                    {
                        machineLimits.Add(machine);
                    }
                    _remoteExecutionService.SetCurrentMachineLimits(machineLimits);
                    // Keeps the same limits as a string setting so that Save below persists them.
                    Properties.Settings.Default.CondorOptionsLimitInstances = machineLimits.GetConfigurationAsString();
                }
                Settings.Default.CondorUserMaxExe = (int)this.maxSimHTCondor.Value;
                Settings.Default.CondorRequestCPU = (int)this.requestCPU.Value;
                Settings.Default.CondorSubmitParams = CondorSubmitParams.Text.Trim();
                // Copies the radio choice into CondorPoolOSTarget before Save so it is persisted
                // with the rest.
                PoolRbChanged();
                Settings.Default.Save();
            }
        }

        private void PathHTCondorNNDocu_Click(object sender, EventArgs e)
        {
            // Opens the page with the shell's default handler. UseShellExecute must be true to
            // start a URL this way, and any failure is shown in a message box instead of being
            // thrown.
            string targetURL = "https://www.docs-site.example/documentation/cloud_computing/HTCondor.html";
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(targetURL) { UseShellExecute = true };
                System.Diagnostics.Process.Start(startInfo);
                PathHTCondorNNDocu.LinkVisited = true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error while opening " + targetURL + ".",
                    MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        
        private void PathHTCondorOrig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Works the same way as the documentation link: shell start, mark the link visited,
            // and show any error in a message box.
            string targetURL = "https://research.cs.wisc.edu/htcondor/";
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(targetURL) { UseShellExecute = true };
                System.Diagnostics.Process.Start(startInfo);
                PathHTCondorOrig.LinkVisited = true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error while opening " + targetURL + ".",
                    MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the switch-off flag at once, but does not save it; Save happens only on OK or on
        /// a pool timeout. It also flips the button caption and disables the whole HTCondor group
        /// while HTCondor is switched off.
        /// </summary>
        private void HTCondorEmergencyButton_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.CondorEmergencySwitchOff = HTCondorEmergencyButton.Checked;
            if (HTCondorEmergencyButton.Checked)
            {
                HTCondorEmergencyButton.Text = "Enable HTCondor";
                HTCondorGroupBox.Enabled = false;
            }
            else
            {
                HTCondorEmergencyButton.Text = "Disable HTCondor";
                HTCondorGroupBox.Enabled = true;
            }

            // The pool query is skipped during construction, because the constructor runs it once
            // afterwards.
            if (!this.initializing) 
            { 
                initializeCondorTab();
            }
        }

        private void condoropenbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog starts at the typed path only when that folder exists; otherwise the
                // dialog keeps its own starting folder.
                if (Directory.Exists(this.condorpath_installation.Text))
                    this.condorFolderBrowserDialog.SelectedPath = this.condorpath_installation.Text;
            }
            catch (System.Exception ex)
            {
                logger.Error(ex, "Tried to do something but failed.");
            }

            DialogResult result = this.condorFolderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Setting Text raises condorpath_installation_TextChanged, which updates the
                // executable paths.
                this.condorpath_installation.Text = this.condorFolderBrowserDialog.SelectedPath;
                buttonOK.Focus();
            }
        }

        /// <summary>
        /// Runs on every keystroke. Only a path to an existing folder updates the settings, so a
        /// partly typed path is ignored. Unlike CondorpathChanged, this handler leaves the
        /// switch-off flag as it is.
        /// </summary>
        private void condorpath_installation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Directory.Exists(this.condorpath_installation.Text))
                {
                    // Each tool is expected under the bin subfolder. For example, C:\condor gives
                    // C:\condor\bin\condor_q.exe.
                    Settings.Default.CondorSubmitExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_submit.exe");
                    Settings.Default.CondorStatusExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_status.exe");
                    Settings.Default.CondorQueryExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_q.exe");
                    Settings.Default.CondorRemoveExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_rm.exe");
                    Settings.Default.CondorHistoryExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_history.exe");

                    if (!this.initializing)
                    {
                        initializeCondorTab();
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.Error(ex, "Tried to do something but failed.");
            }
        }


        /// <summary>
        /// Queries the pool once and fills every status label. Only RemoteExecutionTimeoutException
        /// is caught, and any other exception from the service reaches the caller.
        /// </summary>
        private void initializeCondorTab()
        {
            PoolConfiguration remotePoolConfiguration;
            try
            {
                remotePoolConfiguration = _remoteExecutionService.GetPoolConfiguration();
            }
            catch (RemoteExecutionTimeoutException)
            {
                System.Windows.Forms.MessageBox.Show(
                    "HTCondor cluster not found. I tried for 5 seconds and then gave up.",
                    "HTCondor not available (request timeout).",
                    MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                // On a timeout, HTCondor is switched off and saved at once, and OK is disabled.
                // Nothing in this form enables OK again, so the user can then only cancel.
                HTCondorEmergencyButton.Text = "Enable HTCondor";
                HTCondorGroupBox.Enabled = false;
                Settings.Default.CondorEmergencySwitchOff = true;
                Settings.Default.Save();
                this.buttonOK.Enabled = false;
                return;
            }

            var currentPoolDic = remotePoolConfiguration.MachineConfigurationDic;
            String connectionstr = "";


            // The switch-off flag is tested first, so a switched-off form makes no pool call here.
            // A failed pool check sets the flag in Settings, which in turn makes the local check
            // below report no connection.
            if (!Settings.Default.CondorEmergencySwitchOff && _remoteExecutionService.IsPoolAvailable())
            {
                connectionstr = "Pool connected. ";
                HTCondorGroupBox.BackColor = Color.Honeydew;
            }
            else
            {
                connectionstr = "No pool connection. ";
                HTCondorGroupBox.BackColor = Color.Transparent;
                // Turn off cloud computing (because we cannot connect to a pool)
                Settings.Default.CondorEmergencySwitchOff = true;
            }



            if (!Settings.Default.CondorEmergencySwitchOff && _remoteExecutionService.IsLocalConnectionAvailable())
            {
                connectionstr = connectionstr + "Local service connected.";
            }
            else
            {
                connectionstr = connectionstr + "No local connection.";
            }

            AvailConnectionLabel.Text = connectionstr;

            // Stored values are shown first. The pool's own name, master and version replace them
            // only when non-empty, while the domain is always taken from the pool.
            PoolNameLabel2.Text = Settings.Default.CondorPoolName;
            MasterNameLabel2.Text = Settings.Default.CondorMasterHostName;
            MasterDomainLabel2.Text = remotePoolConfiguration.DomainName;
            LocalPCLabel2.Text = Settings.Default.LocalPcInfo;
            CondorVersLabel2.Text = Settings.Default.CondorVersionName;
            ipLabel2.Text = Settings.Default.LocalIP;
            ProcessorLabel2.Text = Settings.Default.LocalProcessorInfo;

            if (remotePoolConfiguration.Name != "")
            {
                PoolNameLabel2.Text = remotePoolConfiguration.Name;
            }
            if (remotePoolConfiguration.masterMachineName != "")
            {
                MasterNameLabel2.Text = remotePoolConfiguration.masterMachineName;
            }
            if (remotePoolConfiguration.CondorVersion != "")
            {
                CondorVersLabel2.Text = remotePoolConfiguration.CondorVersion;
            }


            // showPoolInfo also rebuilds CloudListBox. Its return value is the sum of unclaimed
            // slots over all machines.
            int availCPU = showPoolInfo(currentPoolDic);


            // Checks the pool name shown above (the pool's, else the stored one). Otherwise, e.g.,
            // default 10 with 6 free slots shows "10 (6 available)".
            if (PoolNameLabel2.Text.Contains("unknown"))
            {
                NumberInstancesLabel2.Text = "unknown";
            }
            else
            {
                NumberInstancesLabel2.Text = Settings.Default.CondorDefaultMaxExe.ToString() + " (" + availCPU.ToString() + " available)";
            }
        }

        /// <summary>
        /// Builds one display line per machine. A line is checked when the service has no limits,
        /// where null or an empty set means all machines, or when the limits contain that machine's
        /// name.
        /// </summary>
        private int showPoolInfo(System.Collections.Generic.IDictionary<string, MachineConfiguration> currentPoolDic)
        {


            bool useDefaultAllMachines = false;
            if (_remoteExecutionService.GetCurrentMachineLimits() == null || _remoteExecutionService.GetCurrentMachineLimits().Count() == 0)
            {
                useDefaultAllMachines = true;
            }
            bool machineConfiguredForUsage = false;
            ExecutionConfiguration currentMachineLimits = new ExecutionConfiguration();
            if (!useDefaultAllMachines)
            {
                currentMachineLimits = _remoteExecutionService.GetCurrentMachineLimits();
            }

            int Slot_count = 0;
            int i = 0;
            int free_sl = 0;
            int avail = 0;
            // Clearing before the refill keeps repeated refreshes, such as path edits or switch
            // toggles, from piling up duplicate entries.
            CloudListBox.Items.Clear();
            foreach (var machine in currentPoolDic.Values)
            {
                string temp = "";
                if (useDefaultAllMachines)
                {
                    machineConfiguredForUsage = true;
                }
                else
                {
                    machineConfiguredForUsage = currentMachineLimits.Contains(machine.MachineName);
                }

                // Machines are numbered from 1 in the dictionary's enumeration order.
                i++;
                temp = temp + i.ToString() + ": " + machine.MachineName;

                Slot_count = machine.SlotCount;
                free_sl = machine.SlotCountUnclaimed;
                // avail adds up free slots over every machine, checked or not. For example,
                // machines with 2 and 4 unclaimed slots return 6.
                avail += free_sl;


                temp += " \t";
                temp = temp + "Logical Processors: " + machine.nrOfThreadsInMachine.ToString() + " \t ";
                temp = temp + "free: " + free_sl.ToString() + "/" + Slot_count.ToString() + "(" + machine.SlotMaxCPU.ToString() + ") \t ";
                // Memory is divided by 1024 and disk by 1024 twice before the GB label is added.
                // For example, totalMemory 16384 shows 16 GB.
                temp = temp + "RAM: " + Math.Round((double)(machine.totalMemory) / 1024).ToString() + " GB \t ";
                temp = temp + "MFlops: " + (machine.kFlops / 1024).ToString() + " \t ";
                temp = temp + " " + machine.operatingSystem + " \t ";
                temp = temp + " " + machine.architecture + " \t ";
                double StorX = Math.Round(((double)(machine.totalDisk) / 1024 / 1024), 2);
                // Pads small disk sizes with leading spaces so the columns line up. Above 100
                // there is no padding, above 10 three spaces, and otherwise four; for example,
                // 52.37 becomes three spaces followed by 52.37.
                temp = temp + "DSK: " + (StorX > 100 ? StorX.ToString() : "   " + (StorX > 10 ? StorX.ToString() : " " + StorX.ToString())) + " GB \t ";
                // Removes the "$CondorVersion: " prefix wherever it appears in the version string.
                temp = temp + "VER: " + machine.condorVersion.Replace("$CondorVersion: ", "") + " \t ";

                temp += " SLOTS: ";
                int i_tmp = 0;
                // Slots are numbered from 1 within each machine, separately from the machine
                // counter.
                foreach (SlotConfiguration slot in machine.SlotConfigurationDic.Values)
                {
                    i_tmp++;
                    temp += " [";
                    temp = temp + i_tmp.ToString() + ":";
                    temp = temp + "THR: " + slot.nrOfThreadsinSlot.ToString() + " \t ";
                    temp = temp + "TYP: " + slot.slotType + " \t ";
                    temp = temp + "RAM: " + Math.Round((double)(slot.memory) / 1024).ToString() + " GB \t ";
                    temp = temp + "DSK: " + Math.Round((double)(slot.totalSlotDisk) / 1024 / 1024, 2).ToString() + " GB \t ";
                    temp += "] ";
                }

                // The second argument sets the entry's starting check state.
                CloudListBox.Items.Add(temp, machineConfiguredForUsage);
            }
            return avail;
        }



        /// <summary>
        /// Set while CheckBox_AllClusterItems_Click checks or unchecks every item, so that
        /// CloudListBox_ItemCheck does not recompute the select-all state once per item.
        /// </summary>
        private bool changeAllCalled = false;

        /// <summary>
        /// OK and Cancel both use this handler. Each button's DialogResult sets the form's result
        /// before Close, which then raises FormClosing and after it FormClosed.
        /// </summary>
        private void CloseWindow_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region condorMethods
        /// <summary>
        /// Leaving the box applies the typed path through CondorpathChanged, which also switches
        /// HTCondor back on.
        /// </summary>
        private void Condorpath_installation_Leave(object sender, EventArgs e)
        {
            this.CondorpathChanged();
        }

        private void Condorpath_installation_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the path the same way leaving the box does.
            if (e.KeyCode == Keys.Return)
            {
                this.CondorpathChanged();
            }
        }

        /// <summary>
        /// Rebuilds the paths the same way as the TextChanged handler. It also clears the
        /// switch-off flag in Settings before refreshing, so a valid path lets the pool be queried
        /// again. The emergency button's checked state is not changed here.
        /// </summary>
        private void CondorpathChanged()
        {
            try
            {
                if (Directory.Exists(this.condorpath_installation.Text))
                {
                    Settings.Default.CondorSubmitExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_submit.exe");
                    Settings.Default.CondorStatusExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_status.exe");
                    Settings.Default.CondorQueryExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_q.exe");
                    Settings.Default.CondorRemoveExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_rm.exe");
                    Settings.Default.CondorHistoryExecutable = Path.Combine(this.condorpath_installation.Text, "bin", "condor_history.exe");
                    Settings.Default.CondorEmergencySwitchOff = false;

                    if (!this.initializing)
                    {
                        initializeCondorTab();
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.Error(ex, "Tried to do something but failed.");
            }
        }


        /// <summary>
        /// ItemCheck fires before the change is applied, so CheckedItems.Count still holds the old
        /// count and is adjusted by one to predict the new total. For example, with 3 items and 2
        /// checked, checking the third gives 3 and the box becomes Checked.
        /// </summary>
        private void CloudListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.changeAllCalled)
            {
                return;
            }

            int RealCheckedItemCount = CloudListBox.CheckedItems.Count;
            if (e.NewValue == CheckState.Checked && e.CurrentValue == CheckState.Unchecked)
            {
                RealCheckedItemCount = RealCheckedItemCount + 1;
            } else 
            { 
                // Every other transition is counted as an uncheck.
                RealCheckedItemCount = RealCheckedItemCount - 1; 
            }

            if (RealCheckedItemCount == 0) 
            { 
                checkBox_AllClusterItems.CheckState = CheckState.Unchecked;
            } else if (CloudListBox.Items.Count > RealCheckedItemCount)
            {
                checkBox_AllClusterItems.CheckState = CheckState.Indeterminate;
            } else
            { 
                checkBox_AllClusterItems.CheckState = CheckState.Checked;
            }
            
        }


        /// <summary>
        /// AutoCheck is off in the designer, so this handler sets the state itself. Unchecked
        /// becomes Checked, and Checked or Indeterminate becomes Unchecked. Every item then follows
        /// the new Checked value.
        /// </summary>
        private void CheckBox_AllClusterItems_Click(object sender, EventArgs e)
        {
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
                CloudListBox.SetItemChecked(i, checkBox_AllClusterItems.Checked);
            }
            changeAllCalled = false;
        }

        /// <summary>
        /// Runs before FormClosed on every close, Cancel included.
        /// </summary>
        private void OptionsFormCondor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the user deselected all machines, ask whether HTCondor should be deactivated.
            if (CloudListBox.Enabled)
            {
                // Fires when no machine is checked while the list is editable.
                if (CloudListBox.Items.Count >= CloudListBox.CheckedItems.Count && CloudListBox.CheckedItems.Count == 0)
                {
                    DialogResult dresult = MessageBox.Show("If you deselect all machines, HTCondor is deactivated. Click \"Cancel\" and select machines, to be able to submit to HTCondor.", "Deactivate HTCondor?", MessageBoxButtons.OKCancel);
                    if (DialogResult.OK == dresult)
                    {
                        // Confirming stores the switch-off flag and turns the result into Cancel,
                        // so FormClosed writes none of the other edits. The flag itself is not
                        // saved here.
                        Settings.Default.CondorEmergencySwitchOff = true;
                        this.DialogResult = DialogResult.Cancel;
                    }
                    else
                        e.Cancel = true;
                }
            }
        }
        #endregion


        /// <summary>
        /// When none of the three radio buttons is checked, the stored target is left unchanged.
        /// </summary>
        private void PoolRbChanged()
        {
            if (poolRbAny.Checked)
            {
                Settings.Default.CondorPoolOSTarget = RemoteServicePoolOS.ANY;
            }
            else if(poolRbLinux.Checked)
            {
                Settings.Default.CondorPoolOSTarget = RemoteServicePoolOS.LINUX;
            }
            else if(poolRbWindows.Checked)
            {
                Settings.Default.CondorPoolOSTarget = RemoteServicePoolOS.WINDOWS;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl clusterTabControl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FolderBrowserDialog condorFolderBrowserDialog;
        private System.Windows.Forms.TabPage AdvancedTabPage;
        private System.Windows.Forms.GroupBox condorCredGroupBox;
        private System.Windows.Forms.TextBox passtextbox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox logintextbox;
        private System.Windows.Forms.TabPage Condor;
        private System.Windows.Forms.LinkLabel PathHTCondorNNDocu;
        private System.Windows.Forms.Label HTCondorPelrerelLabel;
        private System.Windows.Forms.Label CondorDescriptionLabel;
        private System.Windows.Forms.LinkLabel PathHTCondorOrig;
        private System.Windows.Forms.CheckBox HTCondorEmergencyButton;
        private System.Windows.Forms.GroupBox HTCondorGroupBox;
        private System.Windows.Forms.Label CondorVersLabel2;
        private System.Windows.Forms.Label condorVersLabel;
        private System.Windows.Forms.Label ipLabel2;
        private System.Windows.Forms.Label ipLabel;
        private System.Windows.Forms.Label ProcessorLabel2;
        private System.Windows.Forms.Label ProcessorLabel;
        private System.Windows.Forms.Label LocalPCLabel2;
        private System.Windows.Forms.Label LocalPCLabel;
        private System.Windows.Forms.GroupBox CloudGroupBox;
        public System.Windows.Forms.CheckedListBox CloudListBox;
        private System.Windows.Forms.Label HTCondorStatusLabel;
        private System.Windows.Forms.Label AvailConnectionLabel;
        private System.Windows.Forms.Label NumberInstancesLabel2;
        private System.Windows.Forms.Label MasterNameLabel2;
        private System.Windows.Forms.Label PoolNameLabel2;
        private System.Windows.Forms.Label NumberInstancesLabel;
        private System.Windows.Forms.Label MasterNameLabel;
        private System.Windows.Forms.Label PoolNameLabel;
        private System.Windows.Forms.Button condoropenbutton;
        private System.Windows.Forms.TextBox condorpath_installation;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown maxSimHTCondor;
        private System.Windows.Forms.GroupBox simPropGroupBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox environmentGroupBox;
        private System.Windows.Forms.Label procLabel;
        private System.Windows.Forms.Label dotNetLabel;
        private System.Windows.Forms.Label osLabel;
        private System.Windows.Forms.NumericUpDown requestCPU;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox CondorSubmitParams;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBox_AllClusterItems;
        private System.Windows.Forms.Label MasterDomainLabel2;
        private System.Windows.Forms.Label MasterDomainLabel;
        private System.Windows.Forms.RadioButton poolRbAny;
        private System.Windows.Forms.RadioButton poolRbLinux;
        private System.Windows.Forms.RadioButton poolRbWindows;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, which means Dispose was called
            // explicitly rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the handlers above, so it must run before
        /// the constructor touches any control. Handlers are attached after initial values such as
        /// HTCondorEmergencyButton.Checked are set, so those designer assignments raise no events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsFormCondor));
            this.clusterTabControl = new System.Windows.Forms.TabControl();
            this.Condor = new System.Windows.Forms.TabPage();
            this.PathHTCondorNNDocu = new System.Windows.Forms.LinkLabel();
            this.HTCondorPelrerelLabel = new System.Windows.Forms.Label();
            this.CondorDescriptionLabel = new System.Windows.Forms.Label();
            this.PathHTCondorOrig = new System.Windows.Forms.LinkLabel();
            this.HTCondorEmergencyButton = new System.Windows.Forms.CheckBox();
            this.HTCondorGroupBox = new System.Windows.Forms.GroupBox();
            this.MasterDomainLabel2 = new System.Windows.Forms.Label();
            this.MasterDomainLabel = new System.Windows.Forms.Label();
            this.CondorVersLabel2 = new System.Windows.Forms.Label();
            this.condorVersLabel = new System.Windows.Forms.Label();
            this.ipLabel2 = new System.Windows.Forms.Label();
            this.ipLabel = new System.Windows.Forms.Label();
            this.ProcessorLabel2 = new System.Windows.Forms.Label();
            this.ProcessorLabel = new System.Windows.Forms.Label();
            this.LocalPCLabel2 = new System.Windows.Forms.Label();
            this.LocalPCLabel = new System.Windows.Forms.Label();
            this.CloudGroupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox_AllClusterItems = new System.Windows.Forms.CheckBox();
            this.CloudListBox = new System.Windows.Forms.CheckedListBox();
            this.HTCondorStatusLabel = new System.Windows.Forms.Label();
            this.AvailConnectionLabel = new System.Windows.Forms.Label();
            this.NumberInstancesLabel2 = new System.Windows.Forms.Label();
            this.MasterNameLabel2 = new System.Windows.Forms.Label();
            this.PoolNameLabel2 = new System.Windows.Forms.Label();
            this.NumberInstancesLabel = new System.Windows.Forms.Label();
            this.MasterNameLabel = new System.Windows.Forms.Label();
            this.PoolNameLabel = new System.Windows.Forms.Label();
            this.condoropenbutton = new System.Windows.Forms.Button();
            this.condorpath_installation = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.AdvancedTabPage = new System.Windows.Forms.TabPage();
            this.environmentGroupBox = new System.Windows.Forms.GroupBox();
            this.procLabel = new System.Windows.Forms.Label();
            this.dotNetLabel = new System.Windows.Forms.Label();
            this.osLabel = new System.Windows.Forms.Label();
            this.simPropGroupBox = new System.Windows.Forms.GroupBox();
            this.poolRbAny = new System.Windows.Forms.RadioButton();
            this.poolRbLinux = new System.Windows.Forms.RadioButton();
            this.poolRbWindows = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.CondorSubmitParams = new System.Windows.Forms.TextBox();
            this.requestCPU = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.maxSimHTCondor = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.condorCredGroupBox = new System.Windows.Forms.GroupBox();
            this.passtextbox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.logintextbox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.condorFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.clusterTabControl.SuspendLayout();
            this.Condor.SuspendLayout();
            this.HTCondorGroupBox.SuspendLayout();
            this.CloudGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.AdvancedTabPage.SuspendLayout();
            this.environmentGroupBox.SuspendLayout();
            this.simPropGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requestCPU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSimHTCondor)).BeginInit();
            this.condorCredGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // clusterTabControl
            // 
            this.clusterTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clusterTabControl.Controls.Add(this.Condor);
            this.clusterTabControl.Controls.Add(this.AdvancedTabPage);
            this.clusterTabControl.Location = new System.Drawing.Point(0, 0);
            this.clusterTabControl.Name = "clusterTabControl";
            this.clusterTabControl.SelectedIndex = 0;
            this.clusterTabControl.Size = new System.Drawing.Size(467, 630);
            this.clusterTabControl.TabIndex = 0;
            // 
            // Condor
            // 
            this.Condor.AutoScroll = true;
            this.Condor.AutoScrollMinSize = new System.Drawing.Size(0, 500);
            this.Condor.Controls.Add(this.PathHTCondorNNDocu);
            this.Condor.Controls.Add(this.HTCondorPelrerelLabel);
            this.Condor.Controls.Add(this.CondorDescriptionLabel);
            this.Condor.Controls.Add(this.PathHTCondorOrig);
            this.Condor.Controls.Add(this.HTCondorEmergencyButton);
            this.Condor.Controls.Add(this.HTCondorGroupBox);
            this.Condor.Location = new System.Drawing.Point(4, 22);
            this.Condor.Margin = new System.Windows.Forms.Padding(2);
            this.Condor.Name = "Condor";
            this.Condor.Padding = new System.Windows.Forms.Padding(2);
            this.Condor.Size = new System.Drawing.Size(459, 604);
            this.Condor.TabIndex = 6;
            this.Condor.Text = "Cloud computing";
            this.Condor.UseVisualStyleBackColor = true;
            // 
            // PathHTCondorNNDocu
            // 
            this.PathHTCondorNNDocu.AutoSize = true;
            this.PathHTCondorNNDocu.Location = new System.Drawing.Point(19, 67);
            this.PathHTCondorNNDocu.Name = "PathHTCondorNNDocu";
            this.PathHTCondorNNDocu.Size = new System.Drawing.Size(110, 13);
            this.PathHTCondorNNDocu.TabIndex = 65;
            this.PathHTCondorNNDocu.TabStop = true;
            this.PathHTCondorNNDocu.Text = "Online documentation";
            this.PathHTCondorNNDocu.Click += new System.EventHandler(this.PathHTCondorNNDocu_Click);
            // 
            // HTCondorPelrerelLabel
            // 
            this.HTCondorPelrerelLabel.AutoSize = true;
            this.HTCondorPelrerelLabel.Location = new System.Drawing.Point(127, 67);
            this.HTCondorPelrerelLabel.Name = "HTCondorPelrerelLabel";
            this.HTCondorPelrerelLabel.Size = new System.Drawing.Size(186, 13);
            this.HTCondorPelrerelLabel.TabIndex = 64;
            this.HTCondorPelrerelLabel.Text = "for the combination with evtalio.";
            // 
            // CondorDescriptionLabel
            // 
            this.CondorDescriptionLabel.AutoSize = true;
            this.CondorDescriptionLabel.Location = new System.Drawing.Point(73, 45);
            this.CondorDescriptionLabel.Name = "CondorDescriptionLabel";
            this.CondorDescriptionLabel.Size = new System.Drawing.Size(352, 13);
            this.CondorDescriptionLabel.TabIndex = 63;
            this.CondorDescriptionLabel.Text = "is a specialized workload management system for compute-intensive jobs.";
            // 
            // PathHTCondorOrig
            // 
            this.PathHTCondorOrig.AutoSize = true;
            this.PathHTCondorOrig.Location = new System.Drawing.Point(19, 45);
            this.PathHTCondorOrig.Name = "PathHTCondorOrig";
            this.PathHTCondorOrig.Size = new System.Drawing.Size(56, 13);
            this.PathHTCondorOrig.TabIndex = 62;
            this.PathHTCondorOrig.TabStop = true;
            this.PathHTCondorOrig.Text = "HTCondor";
            this.PathHTCondorOrig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PathHTCondorOrig_LinkClicked);
            // 
            // HTCondorEmergencyButton
            // 
            this.HTCondorEmergencyButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.HTCondorEmergencyButton.AutoSize = true;
            this.HTCondorEmergencyButton.BackColor = System.Drawing.SystemColors.Control;
            this.HTCondorEmergencyButton.Checked = true;
            this.HTCondorEmergencyButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.HTCondorEmergencyButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.HTCondorEmergencyButton.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.HTCondorEmergencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HTCondorEmergencyButton.Location = new System.Drawing.Point(14, 15);
            this.HTCondorEmergencyButton.Name = "HTCondorEmergencyButton";
            this.HTCondorEmergencyButton.Size = new System.Drawing.Size(102, 23);
            this.HTCondorEmergencyButton.TabIndex = 61;
            this.HTCondorEmergencyButton.Text = "Enable HTCondor";
            this.HTCondorEmergencyButton.UseVisualStyleBackColor = false;
            this.HTCondorEmergencyButton.CheckedChanged += new System.EventHandler(this.HTCondorEmergencyButton_CheckedChanged);
            // 
            // HTCondorGroupBox
            // 
            this.HTCondorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HTCondorGroupBox.Controls.Add(this.MasterDomainLabel2);
            this.HTCondorGroupBox.Controls.Add(this.MasterDomainLabel);
            this.HTCondorGroupBox.Controls.Add(this.CondorVersLabel2);
            this.HTCondorGroupBox.Controls.Add(this.condorVersLabel);
            this.HTCondorGroupBox.Controls.Add(this.ipLabel2);
            this.HTCondorGroupBox.Controls.Add(this.ipLabel);
            this.HTCondorGroupBox.Controls.Add(this.ProcessorLabel2);
            this.HTCondorGroupBox.Controls.Add(this.ProcessorLabel);
            this.HTCondorGroupBox.Controls.Add(this.LocalPCLabel2);
            this.HTCondorGroupBox.Controls.Add(this.LocalPCLabel);
            this.HTCondorGroupBox.Controls.Add(this.CloudGroupBox);
            this.HTCondorGroupBox.Controls.Add(this.HTCondorStatusLabel);
            this.HTCondorGroupBox.Controls.Add(this.AvailConnectionLabel);
            this.HTCondorGroupBox.Controls.Add(this.NumberInstancesLabel2);
            this.HTCondorGroupBox.Controls.Add(this.MasterNameLabel2);
            this.HTCondorGroupBox.Controls.Add(this.PoolNameLabel2);
            this.HTCondorGroupBox.Controls.Add(this.NumberInstancesLabel);
            this.HTCondorGroupBox.Controls.Add(this.MasterNameLabel);
            this.HTCondorGroupBox.Controls.Add(this.PoolNameLabel);
            this.HTCondorGroupBox.Controls.Add(this.condoropenbutton);
            this.HTCondorGroupBox.Controls.Add(this.condorpath_installation);
            this.HTCondorGroupBox.Controls.Add(this.label19);
            this.HTCondorGroupBox.Location = new System.Drawing.Point(14, 89);
            this.HTCondorGroupBox.Name = "HTCondorGroupBox";
            this.HTCondorGroupBox.Size = new System.Drawing.Size(429, 510);
            this.HTCondorGroupBox.TabIndex = 28;
            this.HTCondorGroupBox.TabStop = false;
            this.HTCondorGroupBox.Text = "HTCondor";
            // 
            // MasterDomainLabel2
            // 
            this.MasterDomainLabel2.AutoSize = true;
            this.MasterDomainLabel2.BackColor = System.Drawing.Color.Transparent;
            this.MasterDomainLabel2.Location = new System.Drawing.Point(172, 118);
            this.MasterDomainLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.MasterDomainLabel2.Name = "MasterDomainLabel2";
            this.MasterDomainLabel2.Size = new System.Drawing.Size(51, 13);
            this.MasterDomainLabel2.TabIndex = 70;
            this.MasterDomainLabel2.Text = "unknown";
            // 
            // MasterDomainLabel
            // 
            this.MasterDomainLabel.AutoSize = true;
            this.MasterDomainLabel.Location = new System.Drawing.Point(13, 118);
            this.MasterDomainLabel.Name = "MasterDomainLabel";
            this.MasterDomainLabel.Size = new System.Drawing.Size(134, 13);
            this.MasterDomainLabel.TabIndex = 69;
            this.MasterDomainLabel.Text = "Domain of central manager";
            // 
            // CondorVersLabel2
            // 
            this.CondorVersLabel2.AutoSize = true;
            this.CondorVersLabel2.BackColor = System.Drawing.Color.Transparent;
            this.CondorVersLabel2.Location = new System.Drawing.Point(172, 60);
            this.CondorVersLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.CondorVersLabel2.Name = "CondorVersLabel2";
            this.CondorVersLabel2.Size = new System.Drawing.Size(51, 13);
            this.CondorVersLabel2.TabIndex = 68;
            this.CondorVersLabel2.Text = "unknown";
            // 
            // condorVersLabel
            // 
            this.condorVersLabel.AutoSize = true;
            this.condorVersLabel.Location = new System.Drawing.Point(13, 60);
            this.condorVersLabel.Name = "condorVersLabel";
            this.condorVersLabel.Size = new System.Drawing.Size(93, 13);
            this.condorVersLabel.TabIndex = 67;
            this.condorVersLabel.Text = "HTCondor version";
            // 
            // ipLabel2
            // 
            this.ipLabel2.AutoSize = true;
            this.ipLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ipLabel2.Location = new System.Drawing.Point(172, 214);
            this.ipLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.ipLabel2.Name = "ipLabel2";
            this.ipLabel2.Size = new System.Drawing.Size(51, 13);
            this.ipLabel2.TabIndex = 66;
            this.ipLabel2.Text = "unknown";
            // 
            // ipLabel
            // 
            this.ipLabel.AutoSize = true;
            this.ipLabel.Location = new System.Drawing.Point(13, 214);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.Size = new System.Drawing.Size(57, 13);
            this.ipLabel.TabIndex = 65;
            this.ipLabel.Text = "IP address";
            // 
            // ProcessorLabel2
            // 
            this.ProcessorLabel2.AutoSize = true;
            this.ProcessorLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ProcessorLabel2.Location = new System.Drawing.Point(172, 195);
            this.ProcessorLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.ProcessorLabel2.Name = "ProcessorLabel2";
            this.ProcessorLabel2.Size = new System.Drawing.Size(51, 13);
            this.ProcessorLabel2.TabIndex = 64;
            this.ProcessorLabel2.Text = "unknown";
            // 
            // ProcessorLabel
            // 
            this.ProcessorLabel.AutoSize = true;
            this.ProcessorLabel.Location = new System.Drawing.Point(13, 195);
            this.ProcessorLabel.Name = "ProcessorLabel";
            this.ProcessorLabel.Size = new System.Drawing.Size(54, 13);
            this.ProcessorLabel.TabIndex = 63;
            this.ProcessorLabel.Text = "Processor";
            // 
            // LocalPCLabel2
            // 
            this.LocalPCLabel2.AutoSize = true;
            this.LocalPCLabel2.BackColor = System.Drawing.Color.Transparent;
            this.LocalPCLabel2.Location = new System.Drawing.Point(172, 176);
            this.LocalPCLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.LocalPCLabel2.Name = "LocalPCLabel2";
            this.LocalPCLabel2.Size = new System.Drawing.Size(51, 13);
            this.LocalPCLabel2.TabIndex = 62;
            this.LocalPCLabel2.Text = "unknown";
            // 
            // LocalPCLabel
            // 
            this.LocalPCLabel.AutoSize = true;
            this.LocalPCLabel.Location = new System.Drawing.Point(13, 176);
            this.LocalPCLabel.Name = "LocalPCLabel";
            this.LocalPCLabel.Size = new System.Drawing.Size(117, 13);
            this.LocalPCLabel.TabIndex = 61;
            this.LocalPCLabel.Text = "Local PC (Name, RAM)";
            // 
            // CloudGroupBox
            // 
            this.CloudGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CloudGroupBox.Controls.Add(this.panel2);
            this.CloudGroupBox.Controls.Add(this.CloudListBox);
            this.CloudGroupBox.Location = new System.Drawing.Point(15, 241);
            this.CloudGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.CloudGroupBox.Name = "CloudGroupBox";
            this.CloudGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.CloudGroupBox.Size = new System.Drawing.Size(398, 253);
            this.CloudGroupBox.TabIndex = 60;
            this.CloudGroupBox.TabStop = false;
            this.CloudGroupBox.Text = "Cluster";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBox_AllClusterItems);
            this.panel2.Location = new System.Drawing.Point(8, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(135, 28);
            this.panel2.TabIndex = 69;
            // 
            // checkBox_AllClusterItems
            // 
            this.checkBox_AllClusterItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_AllClusterItems.AutoCheck = false;
            this.checkBox_AllClusterItems.AutoSize = true;
            this.checkBox_AllClusterItems.Checked = true;
            this.checkBox_AllClusterItems.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBox_AllClusterItems.Location = new System.Drawing.Point(5, 8);
            this.checkBox_AllClusterItems.Name = "checkBox_AllClusterItems";
            this.checkBox_AllClusterItems.Size = new System.Drawing.Size(15, 14);
            this.checkBox_AllClusterItems.TabIndex = 14;
            this.checkBox_AllClusterItems.ThreeState = true;
            this.checkBox_AllClusterItems.UseVisualStyleBackColor = true;
            this.checkBox_AllClusterItems.Click += new System.EventHandler(this.CheckBox_AllClusterItems_Click);
            // 
            // CloudListBox
            // 
            this.CloudListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CloudListBox.CheckOnClick = true;
            this.CloudListBox.FormattingEnabled = true;
            this.CloudListBox.HorizontalScrollbar = true;
            this.CloudListBox.Location = new System.Drawing.Point(10, 43);
            this.CloudListBox.Name = "CloudListBox";
            this.CloudListBox.Size = new System.Drawing.Size(378, 199);
            this.CloudListBox.Sorted = true;
            this.CloudListBox.TabIndex = 0;
            this.CloudListBox.Tag = "";
            this.CloudListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CloudListBox_ItemCheck);
            // 
            // HTCondorStatusLabel
            // 
            this.HTCondorStatusLabel.AutoSize = true;
            this.HTCondorStatusLabel.Location = new System.Drawing.Point(13, 157);
            this.HTCondorStatusLabel.Name = "HTCondorStatusLabel";
            this.HTCondorStatusLabel.Size = new System.Drawing.Size(37, 13);
            this.HTCondorStatusLabel.TabIndex = 55;
            this.HTCondorStatusLabel.Text = "Status";
            // 
            // AvailConnectionLabel
            // 
            this.AvailConnectionLabel.AutoSize = true;
            this.AvailConnectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.AvailConnectionLabel.Location = new System.Drawing.Point(172, 157);
            this.AvailConnectionLabel.Name = "AvailConnectionLabel";
            this.AvailConnectionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AvailConnectionLabel.Size = new System.Drawing.Size(39, 13);
            this.AvailConnectionLabel.TabIndex = 54;
            this.AvailConnectionLabel.Text = "Cluster";
            // 
            // NumberInstancesLabel2
            // 
            this.NumberInstancesLabel2.AutoSize = true;
            this.NumberInstancesLabel2.BackColor = System.Drawing.Color.Transparent;
            this.NumberInstancesLabel2.Location = new System.Drawing.Point(172, 138);
            this.NumberInstancesLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.NumberInstancesLabel2.Name = "NumberInstancesLabel2";
            this.NumberInstancesLabel2.Size = new System.Drawing.Size(51, 13);
            this.NumberInstancesLabel2.TabIndex = 53;
            this.NumberInstancesLabel2.Text = "unknown";
            // 
            // MasterNameLabel2
            // 
            this.MasterNameLabel2.AutoSize = true;
            this.MasterNameLabel2.BackColor = System.Drawing.Color.Transparent;
            this.MasterNameLabel2.Location = new System.Drawing.Point(172, 98);
            this.MasterNameLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.MasterNameLabel2.Name = "MasterNameLabel2";
            this.MasterNameLabel2.Size = new System.Drawing.Size(51, 13);
            this.MasterNameLabel2.TabIndex = 52;
            this.MasterNameLabel2.Text = "unknown";
            // 
            // PoolNameLabel2
            // 
            this.PoolNameLabel2.AutoSize = true;
            this.PoolNameLabel2.BackColor = System.Drawing.Color.Transparent;
            this.PoolNameLabel2.Location = new System.Drawing.Point(172, 79);
            this.PoolNameLabel2.Margin = new System.Windows.Forms.Padding(3);
            this.PoolNameLabel2.Name = "PoolNameLabel2";
            this.PoolNameLabel2.Size = new System.Drawing.Size(51, 13);
            this.PoolNameLabel2.TabIndex = 51;
            this.PoolNameLabel2.Text = "unknown";
            // 
            // NumberInstancesLabel
            // 
            this.NumberInstancesLabel.AutoSize = true;
            this.NumberInstancesLabel.Location = new System.Drawing.Point(13, 138);
            this.NumberInstancesLabel.Name = "NumberInstancesLabel";
            this.NumberInstancesLabel.Size = new System.Drawing.Size(129, 13);
            this.NumberInstancesLabel.TabIndex = 50;
            this.NumberInstancesLabel.Text = "Number of execution slots";
            // 
            // MasterNameLabel
            // 
            this.MasterNameLabel.AutoSize = true;
            this.MasterNameLabel.Location = new System.Drawing.Point(13, 98);
            this.MasterNameLabel.Name = "MasterNameLabel";
            this.MasterNameLabel.Size = new System.Drawing.Size(126, 13);
            this.MasterNameLabel.TabIndex = 49;
            this.MasterNameLabel.Text = "Name of central manager";
            // 
            // PoolNameLabel
            // 
            this.PoolNameLabel.AutoSize = true;
            this.PoolNameLabel.Location = new System.Drawing.Point(13, 79);
            this.PoolNameLabel.Margin = new System.Windows.Forms.Padding(3);
            this.PoolNameLabel.Name = "PoolNameLabel";
            this.PoolNameLabel.Size = new System.Drawing.Size(70, 13);
            this.PoolNameLabel.TabIndex = 48;
            this.PoolNameLabel.Text = "Name of pool";
            // 
            // condoropenbutton
            // 
            this.condoropenbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.condoropenbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.condoropenbutton.Location = new System.Drawing.Point(373, 32);
            this.condoropenbutton.Name = "condoropenbutton";
            this.condoropenbutton.Size = new System.Drawing.Size(40, 23);
            this.condoropenbutton.TabIndex = 0;
            this.condoropenbutton.Text = "...";
            this.condoropenbutton.UseVisualStyleBackColor = true;
            this.condoropenbutton.Click += new System.EventHandler(this.condoropenbutton_Click);
            // 
            // condorpath_installation
            // 
            this.condorpath_installation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.condorpath_installation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.condorpath_installation.Location = new System.Drawing.Point(15, 34);
            this.condorpath_installation.Name = "condorpath_installation";
            this.condorpath_installation.Size = new System.Drawing.Size(351, 20);
            this.condorpath_installation.TabIndex = 5;
            this.condorpath_installation.TextChanged += new System.EventHandler(this.condorpath_installation_TextChanged);
            this.condorpath_installation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Condorpath_installation_KeyDown);
            this.condorpath_installation.Leave += new System.EventHandler(this.Condorpath_installation_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(13, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(210, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "HTCondor installation path (e.g. C:\\condor)";
            // 
            // AdvancedTabPage
            // 
            this.AdvancedTabPage.AutoScroll = true;
            this.AdvancedTabPage.Controls.Add(this.environmentGroupBox);
            this.AdvancedTabPage.Controls.Add(this.simPropGroupBox);
            this.AdvancedTabPage.Controls.Add(this.condorCredGroupBox);
            this.AdvancedTabPage.Location = new System.Drawing.Point(4, 22);
            this.AdvancedTabPage.Name = "AdvancedTabPage";
            this.AdvancedTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AdvancedTabPage.Size = new System.Drawing.Size(459, 604);
            this.AdvancedTabPage.TabIndex = 7;
            this.AdvancedTabPage.Text = "Advanced";
            this.AdvancedTabPage.UseVisualStyleBackColor = true;
            // 
            // environmentGroupBox
            // 
            this.environmentGroupBox.Controls.Add(this.procLabel);
            this.environmentGroupBox.Controls.Add(this.dotNetLabel);
            this.environmentGroupBox.Controls.Add(this.osLabel);
            this.environmentGroupBox.Location = new System.Drawing.Point(26, 383);
            this.environmentGroupBox.Name = "environmentGroupBox";
            this.environmentGroupBox.Size = new System.Drawing.Size(407, 103);
            this.environmentGroupBox.TabIndex = 3;
            this.environmentGroupBox.TabStop = false;
            this.environmentGroupBox.Text = "Additional Info on Environment";
            // 
            // procLabel
            // 
            this.procLabel.AutoSize = true;
            this.procLabel.Location = new System.Drawing.Point(12, 70);
            this.procLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.procLabel.Name = "procLabel";
            this.procLabel.Size = new System.Drawing.Size(100, 13);
            this.procLabel.TabIndex = 6;
            this.procLabel.Text = "Processor Identifier:";
            // 
            // dotNetLabel
            // 
            this.dotNetLabel.AutoSize = true;
            this.dotNetLabel.Location = new System.Drawing.Point(12, 48);
            this.dotNetLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.dotNetLabel.Name = "dotNetLabel";
            this.dotNetLabel.Size = new System.Drawing.Size(72, 13);
            this.dotNetLabel.TabIndex = 5;
            this.dotNetLabel.Text = ".NET version:";
            // 
            // osLabel
            // 
            this.osLabel.AutoSize = true;
            this.osLabel.Location = new System.Drawing.Point(12, 26);
            this.osLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.osLabel.Name = "osLabel";
            this.osLabel.Size = new System.Drawing.Size(91, 13);
            this.osLabel.TabIndex = 4;
            this.osLabel.Text = "Operating system:";
            // 
            // simPropGroupBox
            // 
            this.simPropGroupBox.Controls.Add(this.poolRbAny);
            this.simPropGroupBox.Controls.Add(this.poolRbLinux);
            this.simPropGroupBox.Controls.Add(this.poolRbWindows);
            this.simPropGroupBox.Controls.Add(this.label9);
            this.simPropGroupBox.Controls.Add(this.CondorSubmitParams);
            this.simPropGroupBox.Controls.Add(this.requestCPU);
            this.simPropGroupBox.Controls.Add(this.label8);
            this.simPropGroupBox.Controls.Add(this.label7);
            this.simPropGroupBox.Controls.Add(this.label5);
            this.simPropGroupBox.Controls.Add(this.label4);
            this.simPropGroupBox.Controls.Add(this.label3);
            this.simPropGroupBox.Controls.Add(this.maxSimHTCondor);
            this.simPropGroupBox.Controls.Add(this.label6);
            this.simPropGroupBox.Location = new System.Drawing.Point(26, 18);
            this.simPropGroupBox.Name = "simPropGroupBox";
            this.simPropGroupBox.Size = new System.Drawing.Size(407, 359);
            this.simPropGroupBox.TabIndex = 48;
            this.simPropGroupBox.TabStop = false;
            this.simPropGroupBox.Text = "Simulation properties";
            // 
            // poolRbAny
            // 
            this.poolRbAny.AutoSize = true;
            this.poolRbAny.Location = new System.Drawing.Point(13, 331);
            this.poolRbAny.Name = "poolRbAny";
            this.poolRbAny.Size = new System.Drawing.Size(123, 17);
            this.poolRbAny.TabIndex = 57;
            this.poolRbAny.Text = "Run on any machine";
            this.poolRbAny.UseVisualStyleBackColor = true;
            // 
            // poolRbLinux
            // 
            this.poolRbLinux.AutoSize = true;
            this.poolRbLinux.Location = new System.Drawing.Point(13, 308);
            this.poolRbLinux.Name = "poolRbLinux";
            this.poolRbLinux.Size = new System.Drawing.Size(333, 17);
            this.poolRbLinux.TabIndex = 56;
            this.poolRbLinux.Text = "Run on Linux only (\'requirements = (TARGET.OpSys==\"LINUX\")\')";
            this.poolRbLinux.UseVisualStyleBackColor = true;
            // 
            // poolRbWindows
            // 
            this.poolRbWindows.AutoSize = true;
            this.poolRbWindows.Checked = true;
            this.poolRbWindows.Location = new System.Drawing.Point(13, 285);
            this.poolRbWindows.Name = "poolRbWindows";
            this.poolRbWindows.Size = new System.Drawing.Size(376, 17);
            this.poolRbWindows.TabIndex = 55;
            this.poolRbWindows.TabStop = true;
            this.poolRbWindows.Text = "Run on Windows only (\'requirements = (TARGET.OpSys==\"WINDOWS\")\')";
            this.poolRbWindows.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 172);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(211, 13);
            this.label9.TabIndex = 54;
            this.label9.Text = "Additional parameters for condor_submit file";
            // 
            // CondorSubmitParams
            // 
            this.CondorSubmitParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CondorSubmitParams.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CondorSubmitParams.Location = new System.Drawing.Point(13, 188);
            this.CondorSubmitParams.Multiline = true;
            this.CondorSubmitParams.Name = "CondorSubmitParams";
            this.CondorSubmitParams.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CondorSubmitParams.Size = new System.Drawing.Size(376, 91);
            this.CondorSubmitParams.TabIndex = 53;
            // 
            // requestCPU
            // 
            this.requestCPU.Location = new System.Drawing.Point(13, 132);
            this.requestCPU.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.requestCPU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.requestCPU.Name = "requestCPU";
            this.requestCPU.Size = new System.Drawing.Size(43, 20);
            this.requestCPU.TabIndex = 51;
            this.requestCPU.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.requestCPU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.label8.Location = new System.Drawing.Point(62, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(257, 13);
            this.label8.TabIndex = 52;
            this.label8.Text = "Number of CPUs requested (0 for automatic decision)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(259, 13);
            this.label7.TabIndex = 50;
            this.label7.Text = "are fewer jobs to poll (keeping track of their progress).";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(377, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "Reducing this number may enhance the performance of evtalio, as there";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(377, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "same time. (Default it is set to 10, the maximum to the resources of your cluster)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(384, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "You can specify the maximum number of simulations which are transmitted at the";
            // 
            // maxSimHTCondor
            // 
            this.maxSimHTCondor.Location = new System.Drawing.Point(13, 99);
            this.maxSimHTCondor.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.maxSimHTCondor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxSimHTCondor.Name = "maxSimHTCondor";
            this.maxSimHTCondor.Size = new System.Drawing.Size(43, 20);
            this.maxSimHTCondor.TabIndex = 45;
            this.maxSimHTCondor.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.maxSimHTCondor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(62, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(280, 13);
            this.label6.TabIndex = 46;
            this.label6.Text = "Maximum number of simulations transmitted simultaneously";
            // 
            // condorCredGroupBox
            // 
            this.condorCredGroupBox.Controls.Add(this.passtextbox);
            this.condorCredGroupBox.Controls.Add(this.label2);
            this.condorCredGroupBox.Controls.Add(this.label1);
            this.condorCredGroupBox.Controls.Add(this.logintextbox);
            this.condorCredGroupBox.Location = new System.Drawing.Point(26, 491);
            this.condorCredGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.condorCredGroupBox.Name = "condorCredGroupBox";
            this.condorCredGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.condorCredGroupBox.Size = new System.Drawing.Size(407, 88);
            this.condorCredGroupBox.TabIndex = 2;
            this.condorCredGroupBox.TabStop = false;
            this.condorCredGroupBox.Text = "Credentials";
            this.condorCredGroupBox.Visible = false;
            // 
            // passtextbox
            // 
            this.passtextbox.Location = new System.Drawing.Point(65, 47);
            this.passtextbox.Margin = new System.Windows.Forms.Padding(2);
            this.passtextbox.Name = "passtextbox";
            this.passtextbox.PasswordChar = '*';
            this.passtextbox.Size = new System.Drawing.Size(324, 20);
            this.passtextbox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Password:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 27);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Login:";
            // 
            // logintextbox
            // 
            this.logintextbox.Location = new System.Drawing.Point(65, 24);
            this.logintextbox.Margin = new System.Windows.Forms.Padding(2);
            this.logintextbox.Name = "logintextbox";
            this.logintextbox.Size = new System.Drawing.Size(324, 20);
            this.logintextbox.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 627);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(467, 38);
            this.panel1.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(308, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(389, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // condorFolderBrowserDialog
            // 
            this.condorFolderBrowserDialog.Description = "Choose HTCondor installation path (e.g. C:\\condor)";
            this.condorFolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.condorFolderBrowserDialog.ShowNewFolderButton = false;
            // 
            // OptionsFormCondor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 665);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.clusterTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OptionsFormCondor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options for Cloud Computing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsFormCondor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OptionsFormCondor_FormClosed);
            this.clusterTabControl.ResumeLayout(false);
            this.Condor.ResumeLayout(false);
            this.Condor.PerformLayout();
            this.HTCondorGroupBox.ResumeLayout(false);
            this.HTCondorGroupBox.PerformLayout();
            this.CloudGroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.AdvancedTabPage.ResumeLayout(false);
            this.environmentGroupBox.ResumeLayout(false);
            this.environmentGroupBox.PerformLayout();
            this.simPropGroupBox.ResumeLayout(false);
            this.simPropGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requestCPU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSimHTCondor)).EndInit();
            this.condorCredGroupBox.ResumeLayout(false);
            this.condorCredGroupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
