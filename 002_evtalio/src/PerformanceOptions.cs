/*
 * Shows processor and memory details and turns one of four performance modes into a count of
 * parallel jobs, a thread count per job and a process priority. The constructor reads the stored
 * settings, works out core limits, restores the chosen radio button and spin values, and then
 * calls setPerfSettings. Every change handler ends in setPerfSettings, which recomputes the fields
 * paralleljobs, threads and prio and writes a summary into activeSettingsLabel. SaveUserOptions
 * writes those fields and the raw control values back to the settings, but only when the dialog
 * returns OK. Several handlers refuse to lower parallelism while runControlRef reports a running
 * simulation and UseCondor is off.
 */
using evtalio.Options;
using System;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace evtalio
{
    public partial class PerformanceOptions : PelrerelOptionsControl
    {
        /// <summary>
        /// These three fields hold the latest result of setPerfSettings, and SaveUserOptions
        /// persists them.
        /// </summary>
        private int paralleljobs;
        private int threads;
        /// <summary>
        /// Holds one of the lowercase strings "normal", "below normal" or "idle", which are the
        /// exact cases SaveUserOptions switches on.
        /// </summary>
        private string prio;

        private int maximumPhysicalCores; //original processor count, not changeable by reserve core checkbox
        /// <summary>
        /// Set to the larger of the logical and physical counts, for example 8 when there are 4
        /// physical and 8 logical cores, and used as the Maximum of both custom spin edits.
        /// </summary>
        private int maximumAllCores; //maximum values for use in spin controls, is derived from logical and physical core numbers
        /// <summary>
        /// Assigned from outside after construction, so it is still null while the constructor
        /// runs; while it is null, every running-simulation guard is skipped.
        /// </summary>
        public RunControl runControlRef;

        public PerformanceOptions()
        {
            InitializeComponent();

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            string procCntStr = "";
            string procLogStr = "";

            // Asks MainForm to look up the physical core count when none is stored yet; any
            // exception is swallowed, and the failure then shows up in the label text below.
            if(Properties.Settings.Default.ProcessorCountPhysical <= 0)
            {
                try
                {
                    MainForm.GetProcPhysicalCores();
                }
                catch
                {

                }
            }

            if(Environment.ProcessorCount <= 0)
            {
                procLogStr = " (retrieving failed)";
            }
            else
            {
                // The logical count is only a fallback here; it is overwritten just below when a
                // positive physical count is stored.
                maximumPhysicalCores = Environment.ProcessorCount;
            }

            if (Properties.Settings.Default.ProcessorCountPhysical <= 0)
            {
                procCntStr = " (retrieving failed)";
            }
            else
            {
                maximumPhysicalCores = Properties.Settings.Default.ProcessorCountPhysical;
            }

            if(maximumPhysicalCores == 0)
            {
                // When both lookups fail, 16 is used so that the spin edits and job counts still
                // have a working upper limit.
                maximumPhysicalCores = 16;
            }
           
            if(Environment.ProcessorCount > maximumPhysicalCores)
            {
                maximumAllCores = Environment.ProcessorCount;
            }
            else
            {
                maximumAllCores = maximumPhysicalCores;
            }
            
            //save initial cpu number in custom data if not set yet to the actual number of cores
            if (Properties.Settings.Default.CustomJobNb == 0)
            {
                // A CustomJobNb of zero is treated as unset, so the custom job count starts at the
                // physical core count.
                Properties.Settings.Default.CustomJobNb = maximumPhysicalCores;
            }

            procLabel.Text = "Processor: " + Properties.Settings.Default.LocalProcessorInfo 
                + Environment.NewLine + Properties.Settings.Default.LocalProcessorIdent
                + Environment.NewLine;
            procCountLogLabel.Text = "Processor Counts (Logical Cores): " + Environment.ProcessorCount.ToString() + procLogStr;
            procCountPhysLabel.Text = "Processor Counts (Physical Cores): " + Properties.Settings.Default.ProcessorCountPhysical.ToString() + procCntStr;
            ramLabel.Text = "PC-Name, RAM: " + Properties.Settings.Default.LocalPcInfo;

            // Restores the radio button whose Name matches the stored option; when none matches,
            // the designer default (the single high-performance job) stays checked. Setting
            // Checked fires perfRB_CheckedChanged, so setPerfSettings already runs here.
            foreach (RadioButton rb in radioButtonFLP.Controls.OfType<RadioButton>())
            {
                if (rb.Name == Properties.Settings.Default.PerformanceOption)
                {
                    rb.Checked = true;
                    break;
                }
            }

            nJobsEdit.Enabled = maxPerfNRB.Checked;

            customizedPerfTLP.Enabled = customPerfRB.Checked;
            customizedPerfTLP.Visible = customPerfRB.Checked;
            reserveCoreCB.Enabled = !customPerfRB.Checked;

            // Maximum is set before Value, and Math.Min keeps the stored value from going above
            // it.
            maxSimThreadsEdit.Maximum = maximumAllCores;
            maxSimThreadsEdit.Value = Math.Min(Properties.Settings.Default.CustomJobNb, (int)maxSimThreadsEdit.Maximum);

            maxThreadsPerSimEdit.Maximum = maximumAllCores;
            maxThreadsPerSimEdit.Value = Math.Min(Properties.Settings.Default.CustomThreadNb, (int)maxThreadsPerSimEdit.Maximum);

            // The job count is first clamped against maximumAllCores, and then its Maximum is
            // lowered to the physical core count.
            nJobsEdit.Value = Math.Min(Properties.Settings.Default.PerformanceOptimizeN, (int)maxSimThreadsEdit.Maximum);
            nJobsEdit.Maximum = maximumPhysicalCores;
     
            // This fires reserveCoreCB_CheckedChanged; runControlRef is still null at this point,
            // so the guard there cannot reject the change.
            reserveCoreCB.Checked = Properties.Settings.Default.PerformanceReserveCore;

            PriorityComboBox.SelectedIndex = Properties.Settings.Default.CustomPrioIdx;

            // Called again once all controls are restored, so the summary label reflects the final
            // combination of values.
            setPerfSettings();
        }

        public override void SaveUserOptions(DialogResult returnValue)
        {
            // Any other result, such as Cancel, leaves every setting untouched.
            if (returnValue == DialogResult.OK)
            {
                // If prio holds none of the three strings, SimProcessPriority keeps its previous
                // value.
                switch (prio)
                {
                    case "normal":
                        Properties.Settings.Default.SimProcessPriority = System.Diagnostics.ProcessPriorityClass.Normal;
                        break;

                    case "below normal":
                        Properties.Settings.Default.SimProcessPriority = System.Diagnostics.ProcessPriorityClass.BelowNormal;
                        break;

                    case "idle":
                        Properties.Settings.Default.SimProcessPriority = System.Diagnostics.ProcessPriorityClass.Idle;
                        break;

                }

                Properties.Settings.Default.MaxSimThreads = paralleljobs;
                Properties.Settings.Default.MaxThreadsPerSim = threads;

                Properties.Settings.Default.CustomJobNb = (int)maxSimThreadsEdit.Value;
                Properties.Settings.Default.CustomThreadNb = (int)maxThreadsPerSimEdit.Value;
                Properties.Settings.Default.CustomPrioIdx = PriorityComboBox.SelectedIndex;

                // Radio buttons in one container are mutually exclusive, so this returns the
                // single checked one.
                RadioButton rb = radioButtonFLP.Controls.OfType<RadioButton>().FirstOrDefault(n => n.Checked);
                Properties.Settings.Default.PerformanceOption = rb.Name;
                Properties.Settings.Default.PerformanceOptimizeN = (int)nJobsEdit.Value;
                Properties.Settings.Default.PerformanceReserveCore = reserveCoreCB.Checked;
            }
        }

        //perf options control
        private void reserveCoreCB_CheckedChanged(object sender, EventArgs e)
        {
            //only allow change of settings if simulation is not running or with condor setting active
            if (runControlRef != null && runControlRef.SimRunning && !Properties.Settings.Default.UseCondor && !Properties.Settings.Default.PerformanceReserveCore && reserveCoreCB.Checked)
            {
                // Only switching the reserve core on is blocked, and only when it was off in the
                // saved settings, because that lowers the core count by one. Resetting Checked to
                // false re-enters this handler, which then passes the guard.
                MessageBox.Show("Simulation is currently running." + Environment.NewLine + "The number of parallel simulations cannot be reduced during a running simulation." + Environment.NewLine, "Invalid request", MessageBoxButtons.OK, MessageBoxIcon.Information);
                reserveCoreCB.Checked = false;
                return;
            }

            setPerfSettings();
        }

        private void nJobsEdit_ValueChanged(object sender, EventArgs e)
        {
            // The check compares against the saved PerformanceOptimizeN, not the previous spin
            // value. Restoring that value fires this handler again, and it passes because the
            // values are equal.
            if (runControlRef != null && runControlRef.SimRunning && !Properties.Settings.Default.UseCondor && nJobsEdit.Value < Properties.Settings.Default.PerformanceOptimizeN)
            {
                MessageBox.Show("Simulation is currently running." + Environment.NewLine + "The number of parallel simulations cannot be reduced during a running simulation." + Environment.NewLine, "Invalid request", MessageBoxButtons.OK, MessageBoxIcon.Information);
                nJobsEdit.Value = Properties.Settings.Default.PerformanceOptimizeN;
                return;
            }

            setPerfSettings();
        }

        private void perfRB_CheckedChanged(object sender, EventArgs e)
        {
            // The job-count spin edit is only usable in the "N parallel jobs" mode, and the custom
            // panel is only shown in custom mode.
            nJobsEdit.Enabled = maxPerfNRB.Checked;
            customizedPerfTLP.Enabled = customPerfRB.Checked;
            customizedPerfTLP.Visible = customPerfRB.Checked;

            setPerfSettings();
        }

        private void maxSimThreadsEdit_ValueChanged(object sender, EventArgs e)
        {
            //only allow change of settings if simulation is not running or with condor setting active
            if (runControlRef != null && runControlRef.SimRunning && !Properties.Settings.Default.UseCondor && maxSimThreadsEdit.Value < Properties.Settings.Default.MaxSimThreads)
            {
                MessageBox.Show("Simulation is currently running." + Environment.NewLine + "The number of parallel simulations cannot be reduced during a running simulation." + Environment.NewLine, "Invalid request", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The restored value is the job count saved in the settings, so the user can raise
                // it but never go below what is currently running.
                maxSimThreadsEdit.Value = Properties.Settings.Default.MaxSimThreads;
                return;
            }

            setPerfSettings();
        }

        private void maxThreadsPerSimEdit_ValueChanged(object sender, EventArgs e)
        {
            setPerfSettings();
        }

        private void PriorityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            setPerfSettings();
        }


        //set performance options and do some input sanity checks
        //or evaluate button states in change events
        private void setPerfSettings()
        {
            string perfStr = "";
            string jobStr, threadStr;
            
            // Presets are based on physical cores. For example, 8 physical cores with the reserve
            // core checked gives 7 usable cores.
            int NrOfCores = maximumPhysicalCores;

            reserveCoreCB.Enabled = !customPerfRB.Checked;

            //reduce number of available cores if reserve core is checked
            if (reserveCoreCB.Checked)
            {
                NrOfCores--;
            }

            if (minImpactRB.Checked)
            {
                threads = 1;
                paralleljobs = 1;
                prio = "below normal";
            }
            else if (maxPerfSingleRB.Checked)
            {
                prio = "normal";
                threads = NrOfCores;
                paralleljobs = 1;
            }
            else if (maxPerfNRB.Checked)
            {
                prio = "normal";

                // Asking for at least as many jobs as there are usable cores gives one
                // single-threaded job per core.
                if ((int)nJobsEdit.Value >= NrOfCores)
                {
                    paralleljobs = NrOfCores;
                    threads = 1;
                }
                else
                {
                    paralleljobs = (int)nJobsEdit.Value;
                    // Integer division spreads the cores across the jobs. For example, 7 usable
                    // cores and 2 jobs give 2 jobs with 3 threads each.
                    threads = NrOfCores / paralleljobs;

                    //use if-statement to avoid problems if number of cores is smaller than number of simultaneously processed threads
                    if (reserveCoreCB.Checked && ((NrOfCores + 1) % paralleljobs > 0))
                    {
                        threads = (NrOfCores + 1) / paralleljobs;
                    }
                }
            }
            else if (customPerfRB.Checked)
            {
                // If no item is selected (SelectedIndex -1), prio keeps whatever value it had
                // before.
                switch (PriorityComboBox.SelectedIndex)
                {
                    case 0:
                        prio = "normal";
                        break;

                    case 1:
                        prio = "below normal";
                        break;

                    case 2:
                        prio = "idle";
                        break;
                }

                // The thread spin edit has no Minimum set, so it can be 0; the threads == 0 branch
                // below handles that case.
                threads = (int)maxThreadsPerSimEdit.Value;
                paralleljobs = (int)maxSimThreadsEdit.Value;
            }

            jobStr = paralleljobs.ToString() + " parallel jobs";
            threadStr = threads.ToString() + " threads per job";

            // Picks the singular wording. With one job, the thread text drops "per job".
            if (threads == 1)
            {
                threadStr = "a single thread per job";
            }

            if(paralleljobs == 1)
            {
                jobStr = "a single job";

                if(threads == 1)
                {
                    threadStr = "a single thread";
                }
                else
                {
                    threadStr = threads.ToString() + " threads";
                }
            }
            
            perfStr = "Running " + jobStr + ", with " + threadStr + ", on process priority \"" + prio + "\".";

            // A thread count of 0 comes, for example, from a custom setting of 0. In that case the
            // text says the simulation tool decides the thread count.
            if (threads == 0)
            {
                perfStr = "Running " + jobStr + ", on process priority \"" + prio + "\". " + Environment.NewLine + "Simulation tool will set the number of threads per job.";
            }

            activeSettingsLabel.Text = perfStr;
        }

        private void PerformanceOptions_Load(object sender, EventArgs e)
        {
            // While a simulation runs without Condor, all mode radio buttons are disabled, so the
            // mode cannot be switched. Otherwise they are enabled again each time the control
            // loads.
            foreach (RadioButton rb in radioButtonFLP.Controls.OfType<RadioButton>())
            {
                if (runControlRef != null && runControlRef.SimRunning && !Properties.Settings.Default.UseCondor)
                {
                    rb.Enabled = false;
                }
                else
                {
                    rb.Enabled = true;
                }
            }
        }
    }
}
