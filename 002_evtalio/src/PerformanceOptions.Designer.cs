namespace evtalio
{
    partial class PerformanceOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PerformanceFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.systemInfoGB = new System.Windows.Forms.GroupBox();
            this.systemInfoFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.ramLabel = new System.Windows.Forms.Label();
            this.procCountPhysLabel = new System.Windows.Forms.Label();
            this.procCountLogLabel = new System.Windows.Forms.Label();
            this.procLabel = new System.Windows.Forms.Label();
            this.perfOptionsGB = new System.Windows.Forms.GroupBox();
            this.perfOptionsFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.reserveCoreCB = new System.Windows.Forms.CheckBox();
            this.radioButtonFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.minImpactRB = new System.Windows.Forms.RadioButton();
            this.maxPerfSingleRB = new System.Windows.Forms.RadioButton();
            this.maxPerfNRB = new System.Windows.Forms.RadioButton();
            this.nJobsEdit = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.customPerfRB = new System.Windows.Forms.RadioButton();
            this.customizedPerfTLP = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.simPrioLabel = new System.Windows.Forms.Label();
            this.PriorityComboBox = new System.Windows.Forms.ComboBox();
            this.NofThreadsFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.maxNofThreadsLabel = new System.Windows.Forms.Label();
            this.maxThreadsPerSimEdit = new System.Windows.Forms.NumericUpDown();
            this.NoflJobsFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.maxJobsLabel = new System.Windows.Forms.Label();
            this.maxSimThreadsEdit = new System.Windows.Forms.NumericUpDown();
            this.activeSetLabel = new System.Windows.Forms.Label();
            this.activeSettingsLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinButton = new System.Windows.Forms.Button();
            this.PerformanceFLP.SuspendLayout();
            this.systemInfoGB.SuspendLayout();
            this.systemInfoFLP.SuspendLayout();
            this.perfOptionsGB.SuspendLayout();
            this.perfOptionsFLP.SuspendLayout();
            this.radioButtonFLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nJobsEdit)).BeginInit();
            this.customizedPerfTLP.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.NofThreadsFLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxThreadsPerSimEdit)).BeginInit();
            this.NoflJobsFLP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSimThreadsEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // PerformanceFLP
            // 
            this.PerformanceFLP.AutoScroll = true;
            this.PerformanceFLP.Controls.Add(this.systemInfoGB);
            this.PerformanceFLP.Controls.Add(this.perfOptionsGB);
            this.PerformanceFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PerformanceFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PerformanceFLP.Location = new System.Drawing.Point(0, 0);
            this.PerformanceFLP.Name = "PerformanceFLP";
            this.PerformanceFLP.Padding = new System.Windows.Forms.Padding(3);
            this.PerformanceFLP.Size = new System.Drawing.Size(526, 400);
            this.PerformanceFLP.TabIndex = 0;
            this.PerformanceFLP.WrapContents = false;
            // 
            // systemInfoGB
            // 
            this.systemInfoGB.Controls.Add(this.systemInfoFLP);
            this.systemInfoGB.Location = new System.Drawing.Point(3, 3);
            this.systemInfoGB.Margin = new System.Windows.Forms.Padding(0);
            this.systemInfoGB.Name = "systemInfoGB";
            this.systemInfoGB.Size = new System.Drawing.Size(519, 116);
            this.systemInfoGB.TabIndex = 16;
            this.systemInfoGB.TabStop = false;
            this.systemInfoGB.Text = "System info";
            // 
            // systemInfoFLP
            // 
            this.systemInfoFLP.Controls.Add(this.ramLabel);
            this.systemInfoFLP.Controls.Add(this.procCountPhysLabel);
            this.systemInfoFLP.Controls.Add(this.procCountLogLabel);
            this.systemInfoFLP.Controls.Add(this.procLabel);
            this.systemInfoFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemInfoFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.systemInfoFLP.Location = new System.Drawing.Point(3, 19);
            this.systemInfoFLP.Name = "systemInfoFLP";
            this.systemInfoFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.systemInfoFLP.Size = new System.Drawing.Size(513, 94);
            this.systemInfoFLP.TabIndex = 16;
            // 
            // ramLabel
            // 
            this.ramLabel.AutoSize = true;
            this.ramLabel.Location = new System.Drawing.Point(3, 3);
            this.ramLabel.Name = "ramLabel";
            this.ramLabel.Size = new System.Drawing.Size(56, 15);
            this.ramLabel.TabIndex = 19;
            this.ramLabel.Text = "PC/RAM:";
            // 
            // procCountPhysLabel
            // 
            this.procCountPhysLabel.AutoSize = true;
            this.procCountPhysLabel.Location = new System.Drawing.Point(3, 19);
            this.procCountPhysLabel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.procCountPhysLabel.Name = "procCountPhysLabel";
            this.procCountPhysLabel.Size = new System.Drawing.Size(149, 15);
            this.procCountPhysLabel.TabIndex = 21;
            this.procCountPhysLabel.Text = "Processor count (physical):";
            // 
            // procCountLogLabel
            // 
            this.procCountLogLabel.AutoSize = true;
            this.procCountLogLabel.Location = new System.Drawing.Point(3, 35);
            this.procCountLogLabel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.procCountLogLabel.Name = "procCountLogLabel";
            this.procCountLogLabel.Size = new System.Drawing.Size(141, 15);
            this.procCountLogLabel.TabIndex = 20;
            this.procCountLogLabel.Text = "Processor count (logical):";
            // 
            // procLabel
            // 
            this.procLabel.AutoSize = true;
            this.procLabel.Location = new System.Drawing.Point(3, 51);
            this.procLabel.Margin = new System.Windows.Forms.Padding(3, 1, 2, 0);
            this.procLabel.Name = "procLabel";
            this.procLabel.Size = new System.Drawing.Size(61, 15);
            this.procLabel.TabIndex = 18;
            this.procLabel.Text = "Processor:";
            // 
            // perfOptionsGB
            // 
            this.perfOptionsGB.Controls.Add(this.perfOptionsFLP);
            this.perfOptionsGB.Location = new System.Drawing.Point(3, 119);
            this.perfOptionsGB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.perfOptionsGB.Name = "perfOptionsGB";
            this.perfOptionsGB.Size = new System.Drawing.Size(519, 278);
            this.perfOptionsGB.TabIndex = 17;
            this.perfOptionsGB.TabStop = false;
            this.perfOptionsGB.Text = "Performance options";
            // 
            // perfOptionsFLP
            // 
            this.perfOptionsFLP.Controls.Add(this.reserveCoreCB);
            this.perfOptionsFLP.Controls.Add(this.radioButtonFLP);
            this.perfOptionsFLP.Controls.Add(this.customizedPerfTLP);
            this.perfOptionsFLP.Controls.Add(this.activeSetLabel);
            this.perfOptionsFLP.Controls.Add(this.activeSettingsLabel);
            this.perfOptionsFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.perfOptionsFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.perfOptionsFLP.Location = new System.Drawing.Point(3, 19);
            this.perfOptionsFLP.Margin = new System.Windows.Forms.Padding(0);
            this.perfOptionsFLP.Name = "perfOptionsFLP";
            this.perfOptionsFLP.Size = new System.Drawing.Size(513, 256);
            this.perfOptionsFLP.TabIndex = 16;
            // 
            // reserveCoreCB
            // 
            this.reserveCoreCB.AutoSize = true;
            this.reserveCoreCB.Checked = true;
            this.reserveCoreCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.reserveCoreCB.Location = new System.Drawing.Point(3, 3);
            this.reserveCoreCB.Name = "reserveCoreCB";
            this.reserveCoreCB.Size = new System.Drawing.Size(324, 19);
            this.reserveCoreCB.TabIndex = 20;
            this.reserveCoreCB.Text = "Reserve one core for evtalio and system processes";
            this.reserveCoreCB.UseVisualStyleBackColor = true;
            this.reserveCoreCB.CheckedChanged += new System.EventHandler(this.reserveCoreCB_CheckedChanged);
            // 
            // radioButtonFLP
            // 
            this.radioButtonFLP.AutoSize = true;
            this.radioButtonFLP.Controls.Add(this.minImpactRB);
            this.radioButtonFLP.Controls.Add(this.maxPerfSingleRB);
            this.radioButtonFLP.Controls.Add(this.maxPerfNRB);
            this.radioButtonFLP.Controls.Add(this.nJobsEdit);
            this.radioButtonFLP.Controls.Add(this.label1);
            this.radioButtonFLP.Controls.Add(this.customPerfRB);
            this.radioButtonFLP.Location = new System.Drawing.Point(0, 25);
            this.radioButtonFLP.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonFLP.Name = "radioButtonFLP";
            this.radioButtonFLP.Size = new System.Drawing.Size(352, 96);
            this.radioButtonFLP.TabIndex = 63;
            // 
            // minImpactRB
            // 
            this.minImpactRB.AutoSize = true;
            this.radioButtonFLP.SetFlowBreak(this.minImpactRB, true);
            this.minImpactRB.Location = new System.Drawing.Point(3, 3);
            this.minImpactRB.Name = "minImpactRB";
            this.minImpactRB.Size = new System.Drawing.Size(118, 19);
            this.minImpactRB.TabIndex = 58;
            this.minImpactRB.Text = "Minimum impact";
            this.minImpactRB.UseVisualStyleBackColor = true;
            this.minImpactRB.CheckedChanged += new System.EventHandler(this.perfRB_CheckedChanged);
            // 
            // maxPerfSingleRB
            // 
            this.maxPerfSingleRB.AutoSize = true;
            this.maxPerfSingleRB.Checked = true;
            this.radioButtonFLP.SetFlowBreak(this.maxPerfSingleRB, true);
            this.maxPerfSingleRB.Location = new System.Drawing.Point(3, 28);
            this.maxPerfSingleRB.Name = "maxPerfSingleRB";
            this.maxPerfSingleRB.Size = new System.Drawing.Size(203, 19);
            this.maxPerfSingleRB.TabIndex = 59;
            this.maxPerfSingleRB.TabStop = true;
            this.maxPerfSingleRB.Text = "High performance for a single job";
            this.maxPerfSingleRB.UseVisualStyleBackColor = true;
            this.maxPerfSingleRB.CheckedChanged += new System.EventHandler(this.perfRB_CheckedChanged);
            // 
            // maxPerfNRB
            // 
            this.maxPerfNRB.AutoSize = true;
            this.maxPerfNRB.Location = new System.Drawing.Point(3, 52);
            this.maxPerfNRB.Margin = new System.Windows.Forms.Padding(3, 2, 0, 3);
            this.maxPerfNRB.Name = "maxPerfNRB";
            this.maxPerfNRB.Size = new System.Drawing.Size(140, 19);
            this.maxPerfNRB.TabIndex = 60;
            this.maxPerfNRB.Text = "High performance for";
            this.maxPerfNRB.UseVisualStyleBackColor = true;
            this.maxPerfNRB.CheckedChanged += new System.EventHandler(this.perfRB_CheckedChanged);
            // 
            // nJobsEdit
            // 
            this.nJobsEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nJobsEdit.Location = new System.Drawing.Point(143, 50);
            this.nJobsEdit.Margin = new System.Windows.Forms.Padding(0);
            this.nJobsEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nJobsEdit.Name = "nJobsEdit";
            this.nJobsEdit.Size = new System.Drawing.Size(50, 23);
            this.nJobsEdit.TabIndex = 62;
            this.nJobsEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nJobsEdit.ValueChanged += new System.EventHandler(this.nJobsEdit_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.radioButtonFLP.SetFlowBreak(this.label1, true);
            this.label1.Location = new System.Drawing.Point(196, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.TabIndex = 63;
            this.label1.Text = "parallel job(s)";
            // 
            // customPerfRB
            // 
            this.customPerfRB.AutoSize = true;
            this.customPerfRB.Location = new System.Drawing.Point(3, 74);
            this.customPerfRB.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.customPerfRB.Name = "customPerfRB";
            this.customPerfRB.Size = new System.Drawing.Size(266, 19);
            this.customPerfRB.TabIndex = 61;
            this.customPerfRB.Text = "Customized performance options (Advanced)";
            this.customPerfRB.UseVisualStyleBackColor = true;
            this.customPerfRB.CheckedChanged += new System.EventHandler(this.perfRB_CheckedChanged);
            // 
            // customizedPerfTLP
            // 
            this.customizedPerfTLP.ColumnCount = 3;
            this.customizedPerfTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.284344F));
            this.customizedPerfTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.715656F));
            this.customizedPerfTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.customizedPerfTLP.Controls.Add(this.flowLayoutPanel1, 2, 0);
            this.customizedPerfTLP.Controls.Add(this.NofThreadsFLP, 1, 0);
            this.customizedPerfTLP.Controls.Add(this.NoflJobsFLP, 0, 0);
            this.customizedPerfTLP.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.customizedPerfTLP.Location = new System.Drawing.Point(1, 122);
            this.customizedPerfTLP.Margin = new System.Windows.Forms.Padding(1);
            this.customizedPerfTLP.Name = "customizedPerfTLP";
            this.customizedPerfTLP.Padding = new System.Windows.Forms.Padding(2);
            this.customizedPerfTLP.RowCount = 1;
            this.customizedPerfTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.customizedPerfTLP.Size = new System.Drawing.Size(512, 31);
            this.customizedPerfTLP.TabIndex = 65;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.simPrioLabel);
            this.flowLayoutPanel1.Controls.Add(this.PriorityComboBox);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(334, 2);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(175, 23);
            this.flowLayoutPanel1.TabIndex = 66;
            // 
            // simPrioLabel
            // 
            this.simPrioLabel.AutoSize = true;
            this.simPrioLabel.Location = new System.Drawing.Point(1, 3);
            this.simPrioLabel.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.simPrioLabel.Name = "simPrioLabel";
            this.simPrioLabel.Size = new System.Drawing.Size(48, 15);
            this.simPrioLabel.TabIndex = 56;
            this.simPrioLabel.Text = "Priority:";
            // 
            // PriorityComboBox
            // 
            this.PriorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PriorityComboBox.FormattingEnabled = true;
            this.PriorityComboBox.Items.AddRange(new object[] {
            "Normal",
            "Below Normal",
            "Idle"});
            this.PriorityComboBox.Location = new System.Drawing.Point(52, 0);
            this.PriorityComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.PriorityComboBox.Name = "PriorityComboBox";
            this.PriorityComboBox.Size = new System.Drawing.Size(123, 23);
            this.PriorityComboBox.TabIndex = 55;
            this.PriorityComboBox.SelectedIndexChanged += new System.EventHandler(this.PriorityComboBox_SelectedIndexChanged);
            // 
            // NofThreadsFLP
            // 
            this.NofThreadsFLP.AutoSize = true;
            this.NofThreadsFLP.Controls.Add(this.maxNofThreadsLabel);
            this.NofThreadsFLP.Controls.Add(this.maxThreadsPerSimEdit);
            this.NofThreadsFLP.Location = new System.Drawing.Point(159, 2);
            this.NofThreadsFLP.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.NofThreadsFLP.Name = "NofThreadsFLP";
            this.NofThreadsFLP.Size = new System.Drawing.Size(160, 23);
            this.NofThreadsFLP.TabIndex = 60;
            // 
            // maxNofThreadsLabel
            // 
            this.maxNofThreadsLabel.AutoSize = true;
            this.maxNofThreadsLabel.Location = new System.Drawing.Point(0, 0);
            this.maxNofThreadsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.maxNofThreadsLabel.Name = "maxNofThreadsLabel";
            this.maxNofThreadsLabel.Size = new System.Drawing.Size(110, 15);
            this.maxNofThreadsLabel.TabIndex = 59;
            this.maxNofThreadsLabel.Text = "Number of threads:";
            // 
            // maxThreadsPerSimEdit
            // 
            this.maxThreadsPerSimEdit.Location = new System.Drawing.Point(110, 0);
            this.maxThreadsPerSimEdit.Margin = new System.Windows.Forms.Padding(0);
            this.maxThreadsPerSimEdit.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.maxThreadsPerSimEdit.Name = "maxThreadsPerSimEdit";
            this.maxThreadsPerSimEdit.Size = new System.Drawing.Size(50, 23);
            this.maxThreadsPerSimEdit.TabIndex = 58;
            this.maxThreadsPerSimEdit.ValueChanged += new System.EventHandler(this.maxThreadsPerSimEdit_ValueChanged);
            // 
            // NoflJobsFLP
            // 
            this.NoflJobsFLP.AutoSize = true;
            this.NoflJobsFLP.Controls.Add(this.maxJobsLabel);
            this.NoflJobsFLP.Controls.Add(this.maxSimThreadsEdit);
            this.NoflJobsFLP.Location = new System.Drawing.Point(2, 2);
            this.NoflJobsFLP.Margin = new System.Windows.Forms.Padding(0);
            this.NoflJobsFLP.Name = "NoflJobsFLP";
            this.NoflJobsFLP.Size = new System.Drawing.Size(143, 23);
            this.NoflJobsFLP.TabIndex = 63;
            // 
            // maxJobsLabel
            // 
            this.maxJobsLabel.AutoSize = true;
            this.maxJobsLabel.Location = new System.Drawing.Point(0, 0);
            this.maxJobsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.maxJobsLabel.Name = "maxJobsLabel";
            this.maxJobsLabel.Size = new System.Drawing.Size(93, 15);
            this.maxJobsLabel.TabIndex = 62;
            this.maxJobsLabel.Text = "Number of jobs:";
            // 
            // maxSimThreadsEdit
            // 
            this.maxSimThreadsEdit.Location = new System.Drawing.Point(93, 0);
            this.maxSimThreadsEdit.Margin = new System.Windows.Forms.Padding(0);
            this.maxSimThreadsEdit.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.maxSimThreadsEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.maxSimThreadsEdit.Name = "maxSimThreadsEdit";
            this.maxSimThreadsEdit.Size = new System.Drawing.Size(50, 23);
            this.maxSimThreadsEdit.TabIndex = 61;
            this.maxSimThreadsEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.maxSimThreadsEdit.ValueChanged += new System.EventHandler(this.maxSimThreadsEdit_ValueChanged);
            // 
            // activeSetLabel
            // 
            this.activeSetLabel.AutoSize = true;
            this.activeSetLabel.Location = new System.Drawing.Point(3, 169);
            this.activeSetLabel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.activeSetLabel.Name = "activeSetLabel";
            this.activeSetLabel.Size = new System.Drawing.Size(83, 15);
            this.activeSetLabel.TabIndex = 67;
            this.activeSetLabel.Text = "Active Setting:";
            // 
            // activeSettingsLabel
            // 
            this.activeSettingsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.activeSettingsLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.activeSettingsLabel.Location = new System.Drawing.Point(3, 187);
            this.activeSettingsLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.activeSettingsLabel.Name = "activeSettingsLabel";
            this.activeSettingsLabel.Size = new System.Drawing.Size(507, 53);
            this.activeSettingsLabel.TabIndex = 66;
            this.activeSettingsLabel.Text = "# parallel jobs with # threads each, running on process priority xx";
            this.activeSettingsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nn3ExeWinLabel
            // 
            this.nn3ExeWinLabel.Location = new System.Drawing.Point(0, 0);
            this.nn3ExeWinLabel.Name = "nn3ExeWinLabel";
            this.nn3ExeWinLabel.Size = new System.Drawing.Size(100, 23);
            this.nn3ExeWinLabel.TabIndex = 0;
            // 
            // nn3ExeWinButton
            // 
            this.nn3ExeWinButton.Location = new System.Drawing.Point(0, 0);
            this.nn3ExeWinButton.Name = "nn3ExeWinButton";
            this.nn3ExeWinButton.Size = new System.Drawing.Size(75, 23);
            this.nn3ExeWinButton.TabIndex = 0;
            // 
            // PerformanceOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PerformanceFLP);
            this.Name = "PerformanceOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.Load += new System.EventHandler(this.PerformanceOptions_Load);
            this.PerformanceFLP.ResumeLayout(false);
            this.systemInfoGB.ResumeLayout(false);
            this.systemInfoFLP.ResumeLayout(false);
            this.systemInfoFLP.PerformLayout();
            this.perfOptionsGB.ResumeLayout(false);
            this.perfOptionsFLP.ResumeLayout(false);
            this.perfOptionsFLP.PerformLayout();
            this.radioButtonFLP.ResumeLayout(false);
            this.radioButtonFLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nJobsEdit)).EndInit();
            this.customizedPerfTLP.ResumeLayout(false);
            this.customizedPerfTLP.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.NofThreadsFLP.ResumeLayout(false);
            this.NofThreadsFLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxThreadsPerSimEdit)).EndInit();
            this.NoflJobsFLP.ResumeLayout(false);
            this.NoflJobsFLP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSimThreadsEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel PerformanceFLP;
        private System.Windows.Forms.GroupBox systemInfoGB;
        private System.Windows.Forms.FlowLayoutPanel systemInfoFLP;
        private System.Windows.Forms.Label nn3ExeWinLabel;
        private System.Windows.Forms.Button nn3ExeWinButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label teltetorForMsbLabel;
        private System.Windows.Forms.Label procLabel;
        private System.Windows.Forms.Label ramLabel;
        private System.Windows.Forms.Label procCountLogLabel;
        private System.Windows.Forms.Label procCountPhysLabel;
        private System.Windows.Forms.GroupBox perfOptionsGB;
        private System.Windows.Forms.FlowLayoutPanel perfOptionsFLP;
        private System.Windows.Forms.CheckBox reserveCoreCB;
        private System.Windows.Forms.FlowLayoutPanel simPrioFLP;
        private System.Windows.Forms.RadioButton minImpactRB;
        private System.Windows.Forms.RadioButton maxPerfSingleRB;
        private System.Windows.Forms.RadioButton maxPerfNRB;
        private System.Windows.Forms.RadioButton customPerfRB;
        private System.Windows.Forms.FlowLayoutPanel NofThreadsFLP;
        private System.Windows.Forms.Label maxNofThreadsLabel;
        private System.Windows.Forms.NumericUpDown maxThreadsPerSimEdit;
        private System.Windows.Forms.NumericUpDown maxSimThreadsEdit;
        private System.Windows.Forms.FlowLayoutPanel NoflJobsFLP;
        private System.Windows.Forms.Label maxJobsLabel;
        private System.Windows.Forms.FlowLayoutPanel radioButtonFLP;
        private System.Windows.Forms.NumericUpDown nJobsEdit;
        private System.Windows.Forms.TableLayoutPanel customizedPerfTLP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label simPrioLabel;
        private System.Windows.Forms.ComboBox PriorityComboBox;
        private System.Windows.Forms.Label activeSettingsLabel;
        private System.Windows.Forms.Label activeSetLabel;
    }
}
