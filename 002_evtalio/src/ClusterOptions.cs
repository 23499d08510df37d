/*
 * An options page that copies the HTCondor settings from Properties.Settings.Default into its
 * controls when it is constructed, and writes the edited values back to those settings only when
 * the dialog closes with OK. The constructor bounds and fills the two numeric boxes, checks one OS
 * radio button and fills the labels and text box. SaveUserOptions reads the controls back and
 * calls PoolRbChanged to turn the checked radio button into the pool OS setting.
 */
using System;
using System.Windows.Forms;
using evtalio.Options;
using System.ComponentModel;

namespace evtalio
{
    public class ClusterOptions : PelrerelOptionsControl
    {
        private System.ComponentModel.IContainer components;

        public ClusterOptions()
        {
            // Must run first: it creates the controls and sets the designer defaults that the
            // lines below overwrite.
            InitializeComponent();

            base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            // HTCondor options
            if (Properties.Settings.Default.CondorUserMaxExe > 0 && Properties.Settings.Default.CondorDefaultMaxExe > 0)
            {
                // Both counts positive: the box runs from 1 to the default count, and the user
                // count is shown only while it is below the default. Example: user 12, default 8
                // gives maximum 8 and value 8; user 3, default 8 gives value 3.
                maxSimHTCondor.Minimum = 1;
                if (Properties.Settings.Default.CondorUserMaxExe < Properties.Settings.Default.CondorDefaultMaxExe)
                {
                    maxSimHTCondor.Maximum = Properties.Settings.Default.CondorDefaultMaxExe;
                    maxSimHTCondor.Value = Properties.Settings.Default.CondorUserMaxExe;
                }
                else
                {
                    maxSimHTCondor.Maximum = Properties.Settings.Default.CondorDefaultMaxExe;
                    maxSimHTCondor.Value = Properties.Settings.Default.CondorDefaultMaxExe;
                }
            }
            else // automatic decision
            {
                // A zero or negative count in either setting shows 0, which stands for an
                // automatic decision.
                maxSimHTCondor.Minimum = 0;
                maxSimHTCondor.Maximum = Properties.Settings.Default.CondorDefaultMaxExe;
                maxSimHTCondor.Value = 0;
            }

            if (Properties.Settings.Default.CondorRequestCPU > 0)
            {
                // Lowers the designer minimum of 1 so that 0 (automatic, per the label) can be
                // shown; the designer maximum of 16 still bounds the saved value.
                requestCPU.Minimum = 0;
                requestCPU.Value = Properties.Settings.Default.CondorRequestCPU;
            }
            else
            {
                requestCPU.Minimum = 0;
                requestCPU.Value = 0;
            }

            // Any value other than ANY or LINUX checks the Windows button.
            if (Properties.Settings.Default.CondorPoolOSTarget == RemoteExecutionService.RemoteServicePoolOS.ANY)
            {
                poolRbAny.Checked = true;
            }
            else if (Properties.Settings.Default.CondorPoolOSTarget == RemoteExecutionService.RemoteServicePoolOS.LINUX)
            {
                poolRbLinux.Checked = true;
            }
            else
            {
                poolRbWindows.Checked = true;
            }

            osLabel.Text = "Current operating system, " + Properties.Settings.Default.LocalOS_Version;
            CondorSubmitParamsTB.Text = Properties.Settings.Default.CondorSubmitParams;
        }

        /// <summary>
        /// Save user options
        /// </summary>
        public override void SaveUserOptions(DialogResult returnValue)
        {
            // Any other result, such as Cancel, leaves every setting unchanged.
            if (returnValue == System.Windows.Forms.DialogResult.OK)
            {
                // HTCondor options
                Properties.Settings.Default.CondorUserMaxExe = (int)maxSimHTCondor.Value;
                Properties.Settings.Default.CondorRequestCPU = (int)requestCPU.Value;
                // Trimming drops leading and trailing spaces and line breaks typed into the
                // multiline box.
                Properties.Settings.Default.CondorSubmitParams = CondorSubmitParamsTB.Text.Trim();
                PoolRbChanged();
            }
        }

        /// <summary>
        /// This method is called when the user changed the value of the radio boxes which define the operating system on which to run the simulation. 
        /// </summary>
        private void PoolRbChanged()
        {
            // The buttons are tested in the order Any, Linux, Windows; if none is checked, the
            // stored target keeps its old value.
            if (poolRbAny.Checked)
            {
                Properties.Settings.Default.CondorPoolOSTarget = RemoteExecutionService.RemoteServicePoolOS.ANY;
            }
            else if (poolRbLinux.Checked)
            {
                Properties.Settings.Default.CondorPoolOSTarget = RemoteExecutionService.RemoteServicePoolOS.LINUX;
            }
            else if (poolRbWindows.Checked)
            {
                Properties.Settings.Default.CondorPoolOSTarget = RemoteExecutionService.RemoteServicePoolOS.WINDOWS;
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nested flow panels. Layout is suspended while properties are set and resumed
        /// at the end, so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterOptions));
            this.HTCondorSettFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.simPropGroupBox = new System.Windows.Forms.GroupBox();
            this.simPropFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.maxSimHTCondor = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.requestCPU = new System.Windows.Forms.NumericUpDown();
            this.poolRbAny = new System.Windows.Forms.RadioButton();
            this.poolRbWindows = new System.Windows.Forms.RadioButton();
            this.poolRbLinux = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.CondorSubmitParamsTB = new System.Windows.Forms.TextBox();
            this.osLabel = new System.Windows.Forms.Label();
            this.HTCondorSettFLP.SuspendLayout();
            this.simPropGroupBox.SuspendLayout();
            this.simPropFLP.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSimHTCondor)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requestCPU)).BeginInit();
            this.SuspendLayout();
            // 
            // HTCondorSettFLP
            // 
            this.HTCondorSettFLP.AutoScroll = true;
            this.HTCondorSettFLP.Controls.Add(this.simPropGroupBox);
            this.HTCondorSettFLP.Controls.Add(this.osLabel);
            this.HTCondorSettFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HTCondorSettFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.HTCondorSettFLP.Location = new System.Drawing.Point(0, 0);
            this.HTCondorSettFLP.Name = "HTCondorSettFLP";
            this.HTCondorSettFLP.Padding = new System.Windows.Forms.Padding(3);
            this.HTCondorSettFLP.Size = new System.Drawing.Size(526, 400);
            this.HTCondorSettFLP.TabIndex = 0;
            this.HTCondorSettFLP.WrapContents = false;
            //
            // simPropGroupBox
            //
            this.simPropGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simPropGroupBox.Controls.Add(this.simPropFLP);
            this.simPropGroupBox.Location = new System.Drawing.Point(3, 3);
            this.simPropGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.simPropGroupBox.Name = "simPropGroupBox";
            this.simPropGroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simPropGroupBox.TabIndex = 49;
            this.simPropGroupBox.TabStop = false;
            this.simPropGroupBox.Text = "Simulation properties";
            this.simPropGroupBox.Size = new System.Drawing.Size(522, 361);
            //
            // simPropFLP
            //
            this.simPropFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simPropFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.simPropFLP.Controls.Add(this.label3);
            this.simPropFLP.Controls.Add(this.flowLayoutPanel2);
            this.simPropFLP.Controls.Add(this.flowLayoutPanel1);
            this.simPropFLP.Controls.Add(this.poolRbAny);
            this.simPropFLP.Controls.Add(this.poolRbWindows);
            this.simPropFLP.Controls.Add(this.poolRbLinux);
            this.simPropFLP.Controls.Add(this.label9);
            this.simPropFLP.Controls.Add(this.CondorSubmitParamsTB);
            this.simPropFLP.Location = new System.Drawing.Point(4, 19);
            this.simPropFLP.Margin = new System.Windows.Forms.Padding(1);
            this.simPropFLP.Name = "simPropFLP";
            this.simPropFLP.Size = new System.Drawing.Size(514, 339);
            this.simPropFLP.TabIndex = 58;
            //
            // label3
            //
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 3);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(505, 60);
            this.label3.TabIndex = 47;
            this.label3.Text = resources.GetString("label3.Text");
            //
            // flowLayoutPanel2
            //
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.maxSimHTCondor);
            this.flowLayoutPanel2.Controls.Add(this.label6);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 69);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(385, 23);
            this.flowLayoutPanel2.TabIndex = 59;
            //
            // maxSimHTCondor
            //
            this.maxSimHTCondor.Location = new System.Drawing.Point(0, 0);
            this.maxSimHTCondor.Margin = new System.Windows.Forms.Padding(0);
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
            this.maxSimHTCondor.Size = new System.Drawing.Size(50, 23);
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
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(53, 4);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(332, 15);
            this.label6.TabIndex = 46;
            this.label6.Text = "Maximum number of simulations transmitted simultaneously";
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.requestCPU);
            this.flowLayoutPanel1.Controls.Add(this.label8);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 98);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(343, 23);
            this.flowLayoutPanel1.TabIndex = 58;
            //
            // label8
            //
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.label8, true);
            this.label8.Location = new System.Drawing.Point(53, 4);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(290, 15);
            this.label8.TabIndex = 52;
            this.label8.Text = "Number of CPUs requested (0 for automatic decision)";
            //
            // requestCPU
            //
            this.requestCPU.Location = new System.Drawing.Point(0, 0);
            this.requestCPU.Margin = new System.Windows.Forms.Padding(0);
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
            this.requestCPU.Size = new System.Drawing.Size(50, 23);
            this.requestCPU.TabIndex = 51;
            this.requestCPU.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.requestCPU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // poolRbAny
            //
            this.poolRbAny.AutoSize = true;
            this.poolRbAny.Location = new System.Drawing.Point(3, 127);
            this.poolRbAny.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.poolRbAny.Name = "poolRbAny";
            this.poolRbAny.Size = new System.Drawing.Size(134, 19);
            this.poolRbAny.TabIndex = 57;
            this.poolRbAny.Text = "Run on any machine";
            this.poolRbAny.UseVisualStyleBackColor = true;
            //
            // poolRbWindows
            //
            this.poolRbWindows.AutoSize = true;
            this.poolRbWindows.Checked = true;
            this.poolRbWindows.Location = new System.Drawing.Point(3, 152);
            this.poolRbWindows.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.poolRbWindows.Name = "poolRbWindows";
            this.poolRbWindows.Size = new System.Drawing.Size(409, 19);
            this.poolRbWindows.TabIndex = 55;
            this.poolRbWindows.TabStop = true;
            this.poolRbWindows.Text = "Run on Windows only (\'requirements = (TARGET.OpSys==\"WINDOWS\")\')";
            this.poolRbWindows.UseVisualStyleBackColor = true;
            //
            // poolRbLinux
            //
            this.poolRbLinux.AutoSize = true;
            this.poolRbLinux.Location = new System.Drawing.Point(3, 177);
            this.poolRbLinux.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.poolRbLinux.Name = "poolRbLinux";
            this.poolRbLinux.Size = new System.Drawing.Size(365, 19);
            this.poolRbLinux.TabIndex = 56;
            this.poolRbLinux.Text = "Run on Linux only (\'requirements = (TARGET.OpSys==\"LINUX\")\')";
            this.poolRbLinux.UseVisualStyleBackColor = true;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 199);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(247, 15);
            this.label9.TabIndex = 54;
            this.label9.Text = "Additional parameters for condor_submit file:";
            //
            // CondorSubmitParamsTB
            //
            this.CondorSubmitParamsTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CondorSubmitParamsTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CondorSubmitParamsTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CondorSubmitParamsTB.Location = new System.Drawing.Point(3, 217);
            this.CondorSubmitParamsTB.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.CondorSubmitParamsTB.Multiline = true;
            this.CondorSubmitParamsTB.Name = "CondorSubmitParams";
            this.CondorSubmitParamsTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CondorSubmitParamsTB.Size = new System.Drawing.Size(487, 89);
            this.CondorSubmitParamsTB.TabIndex = 53;
            //
            // osLabel
            //
            this.osLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.osLabel.AutoSize = true;
            this.osLabel.Location = new System.Drawing.Point(7, 367);
            this.osLabel.Margin = new System.Windows.Forms.Padding(4, 3, 3, 3);
            this.osLabel.Name = "osLabel";
            this.osLabel.Size = new System.Drawing.Size(144, 15);
            this.osLabel.TabIndex = 58;
            this.osLabel.Text = "Current operating system:";
            //
            // ClusterOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HTCondorSettFLP);
            this.Name = "ClusterOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.HTCondorSettFLP.ResumeLayout(false);
            this.HTCondorSettFLP.PerformLayout();
            this.simPropGroupBox.ResumeLayout(false);
            this.simPropFLP.ResumeLayout(false);
            this.simPropFLP.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSimHTCondor)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requestCPU)).EndInit();
            this.ResumeLayout(false);
        }
        #region Controls

        /// <summary>
        /// Outer scrolling panel that holds the group box and the OS label.
        /// </summary>
        private FlowLayoutPanel HTCondorSettFLP;
        private GroupBox simPropGroupBox;
        private FlowLayoutPanel simPropFLP;
        private RadioButton poolRbAny;
        private RadioButton poolRbLinux;
        private RadioButton poolRbWindows;
        private Label label9;
        private TextBox CondorSubmitParamsTB;
        private NumericUpDown requestCPU;
        private Label label8;
        private Label label3;
        private NumericUpDown maxSimHTCondor;
        private Label label6;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label osLabel;
        #endregion

    }
}
