/*
 * Options page that loads expert settings from the stored user settings into its check boxes,
 * radio buttons and time box, and writes them back only when the dialog closes with OK. The
 * constructor builds the controls, copies each setting in, then calls the three CheckedChanged
 * handlers directly so visibility and enabled states match the loaded values. The decimal
 * separator choice is kept at load time so saving can tell whether it changed and, if an output
 * control exists, redraw the output graph.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evtalio.Options;
using ScienceKit;
//-*- coding:utf-8 -*-


namespace evtalio
{
	/// <summary>
	/// Options for 'Expert' tab at options menu
	/// </summary>
	public class ExpertOptions : PelrerelOptionsControl
	{
		/// <summary>
		/// Value of DecimalSeparatorAlwaysPoint when the page was built; SaveUserOptions compares
		/// the new value against it to decide whether to refresh the output graph.
		/// </summary>
		bool decPointOld;
		#region InitializeComponent

		/// <summary>
		/// Disposes the designer component container only when called with disposing true and only
		/// if one was created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		System.ComponentModel.IContainer components;
		private FlowLayoutPanel ExpertFLP;
		private FlowLayoutPanel flowLayoutPanel4;
		private GroupBox decSymbolGB;
		private FlowLayoutPanel decimalSymbolFLP;
		private RadioButton notAlwaysPointRB;
		private RadioButton alwaysPointRB;
		private Label devSettingsLabel;
		private GroupBox tempDataGB;
		private Label AppPathLabel;
		private LinkLabel AppPathLinkLabel;
		private CheckBox ShowNonworkingCB;
		private FlowLayoutPanel appPathFLP;
		private CheckBox ReplaceChecksumCB;
		private FlowLayoutPanel autoCancelFLP;
		private CheckBox AutoCancelCB;
		private DoubleTextBox AutoCancelTimeTB;
		private Label minutesLabel;
		private RadioButton killRB;
		private RadioButton softkillRB;
		private CheckBox copyExecutableCB;
		private CheckBox DontDeleteExeCopyCB;
        private CheckBox StoreSweepDataCB;
        private CheckBox EnableSimSystemNotifCB;

        /// <summary>
        /// Designer layout: one top-down scrolling panel holds every row; the auto-cancel time box
        /// and the kill and softkill buttons start disabled until AutoCancelCB_CheckedChanged
        /// enables them.
        /// </summary>
        void InitializeComponent()
		{
            this.ExpertFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.ShowNonworkingCB = new System.Windows.Forms.CheckBox();
            this.tempDataGB = new System.Windows.Forms.GroupBox();
            this.appPathFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.AppPathLabel = new System.Windows.Forms.Label();
            this.AppPathLinkLabel = new System.Windows.Forms.LinkLabel();
            this.decSymbolGB = new System.Windows.Forms.GroupBox();
            this.decimalSymbolFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.alwaysPointRB = new System.Windows.Forms.RadioButton();
            this.notAlwaysPointRB = new System.Windows.Forms.RadioButton();
            this.StoreSweepDataCB = new System.Windows.Forms.CheckBox();
            this.EnableSimSystemNotifCB = new System.Windows.Forms.CheckBox();
            this.devSettingsLabel = new System.Windows.Forms.Label();
            this.ReplaceChecksumCB = new System.Windows.Forms.CheckBox();
            this.autoCancelFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.AutoCancelCB = new System.Windows.Forms.CheckBox();
            this.AutoCancelTimeTB = new ScienceKit.DoubleTextBox();
            this.minutesLabel = new System.Windows.Forms.Label();
            this.killRB = new System.Windows.Forms.RadioButton();
            this.softkillRB = new System.Windows.Forms.RadioButton();
            this.copyExecutableCB = new System.Windows.Forms.CheckBox();
            this.DontDeleteExeCopyCB = new System.Windows.Forms.CheckBox();
            this.ExpertFLP.SuspendLayout();
            this.tempDataGB.SuspendLayout();
            this.appPathFLP.SuspendLayout();
            this.decSymbolGB.SuspendLayout();
            this.decimalSymbolFLP.SuspendLayout();
            this.autoCancelFLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExpertFLP
            // 
            this.ExpertFLP.AutoScroll = true;
            this.ExpertFLP.Controls.Add(this.ShowNonworkingCB);
            this.ExpertFLP.Controls.Add(this.tempDataGB);
            this.ExpertFLP.Controls.Add(this.decSymbolGB);
            this.ExpertFLP.Controls.Add(this.StoreSweepDataCB);
            this.ExpertFLP.Controls.Add(this.EnableSimSystemNotifCB);
            this.ExpertFLP.Controls.Add(this.devSettingsLabel);
            this.ExpertFLP.Controls.Add(this.ReplaceChecksumCB);
            this.ExpertFLP.Controls.Add(this.autoCancelFLP);
            this.ExpertFLP.Controls.Add(this.copyExecutableCB);
            this.ExpertFLP.Controls.Add(this.DontDeleteExeCopyCB);
            this.ExpertFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExpertFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ExpertFLP.Location = new System.Drawing.Point(0, 0);
            this.ExpertFLP.Name = "ExpertFLP";
            this.ExpertFLP.Padding = new System.Windows.Forms.Padding(3);
            this.ExpertFLP.Size = new System.Drawing.Size(526, 400);
            this.ExpertFLP.TabIndex = 0;
            this.ExpertFLP.WrapContents = false;
            // 
            // ShowNonworkingCB
            // 
            this.ShowNonworkingCB.AutoSize = true;
            this.ShowNonworkingCB.Location = new System.Drawing.Point(14, 6);
            this.ShowNonworkingCB.Margin = new System.Windows.Forms.Padding(11, 3, 4, 3);
            this.ShowNonworkingCB.Name = "ShowNonworkingCB";
            this.ShowNonworkingCB.Size = new System.Drawing.Size(283, 19);
            this.ShowNonworkingCB.TabIndex = 73;
            this.ShowNonworkingCB.Text = "Show and allow experimental and expert features";
            this.ShowNonworkingCB.UseVisualStyleBackColor = true;
            this.ShowNonworkingCB.CheckedChanged += new System.EventHandler(this.ShowNonworkingCB_CheckedChanged);
            // 
            // tempDataGB
            // 
            this.tempDataGB.Controls.Add(this.appPathFLP);
            this.tempDataGB.Location = new System.Drawing.Point(3, 29);
            this.tempDataGB.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tempDataGB.Name = "tempDataGB";
            this.tempDataGB.Size = new System.Drawing.Size(522, 72);
            this.tempDataGB.TabIndex = 72;
            this.tempDataGB.TabStop = false;
            this.tempDataGB.Text = "Temp data";
            // 
            // appPathFLP
            // 
            this.appPathFLP.Controls.Add(this.AppPathLabel);
            this.appPathFLP.Controls.Add(this.AppPathLinkLabel);
            this.appPathFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appPathFLP.Location = new System.Drawing.Point(3, 19);
            this.appPathFLP.Name = "appPathFLP";
            this.appPathFLP.Size = new System.Drawing.Size(516, 50);
            this.appPathFLP.TabIndex = 49;
            // 
            // AppPathLabel
            // 
            this.AppPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AppPathLabel.AutoSize = true;
            this.AppPathLabel.Location = new System.Drawing.Point(4, 0);
            this.AppPathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 0, 6);
            this.AppPathLabel.Name = "AppPathLabel";
            this.AppPathLabel.Size = new System.Drawing.Size(139, 15);
            this.AppPathLabel.TabIndex = 47;
            this.AppPathLabel.Text = "Local user AppData path:";
            // 
            // AppPathLinkLabel
            // 
            this.AppPathLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AppPathLinkLabel.AutoSize = true;
            this.AppPathLinkLabel.Location = new System.Drawing.Point(143, 0);
            this.AppPathLinkLabel.Margin = new System.Windows.Forms.Padding(0, 0, 4, 6);
            this.AppPathLinkLabel.Name = "AppPathLinkLabel";
            this.AppPathLinkLabel.Size = new System.Drawing.Size(60, 15);
            this.AppPathLinkLabel.TabIndex = 48;
            this.AppPathLinkLabel.TabStop = true;
            this.AppPathLinkLabel.Text = "linkLabel1";
            this.AppPathLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AppPathLinkLabel_LinkClicked);
            // 
            // decSymbolGB
            // 
            this.decSymbolGB.Controls.Add(this.decimalSymbolFLP);
            this.decSymbolGB.Location = new System.Drawing.Point(3, 104);
            this.decSymbolGB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.decSymbolGB.Name = "decSymbolGB";
            this.decSymbolGB.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.decSymbolGB.Size = new System.Drawing.Size(522, 80);
            this.decSymbolGB.TabIndex = 40;
            this.decSymbolGB.TabStop = false;
            this.decSymbolGB.Text = "Decimal symbol";
            // 
            // decimalSymbolFLP
            // 
            this.decimalSymbolFLP.Controls.Add(this.alwaysPointRB);
            this.decimalSymbolFLP.Controls.Add(this.notAlwaysPointRB);
            this.decimalSymbolFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.decimalSymbolFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.decimalSymbolFLP.Location = new System.Drawing.Point(4, 19);
            this.decimalSymbolFLP.Name = "decimalSymbolFLP";
            this.decimalSymbolFLP.Size = new System.Drawing.Size(514, 58);
            this.decimalSymbolFLP.TabIndex = 2;
            // 
            // alwaysPointRB
            // 
            this.alwaysPointRB.AutoSize = true;
            this.alwaysPointRB.Checked = true;
            this.alwaysPointRB.Location = new System.Drawing.Point(4, 3);
            this.alwaysPointRB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.alwaysPointRB.Name = "alwaysPointRB";
            this.alwaysPointRB.Size = new System.Drawing.Size(301, 19);
            this.alwaysPointRB.TabIndex = 0;
            this.alwaysPointRB.TabStop = true;
            this.alwaysPointRB.Text = "Always use point \'.\' as separator (pelrerel standard)";
            this.alwaysPointRB.UseVisualStyleBackColor = true;
            // 
            // notAlwaysPointRB
            // 
            this.notAlwaysPointRB.AutoSize = true;
            this.notAlwaysPointRB.Location = new System.Drawing.Point(4, 28);
            this.notAlwaysPointRB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.notAlwaysPointRB.Name = "notAlwaysPointRB";
            this.notAlwaysPointRB.Size = new System.Drawing.Size(226, 19);
            this.notAlwaysPointRB.TabIndex = 1;
            this.notAlwaysPointRB.Text = "As specified in current region settings ";
            this.notAlwaysPointRB.UseVisualStyleBackColor = true;
            // 
            // StoreSweepDataCB
            // 
            this.StoreSweepDataCB.AutoSize = true;
            this.StoreSweepDataCB.Checked = true;
            this.StoreSweepDataCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StoreSweepDataCB.Location = new System.Drawing.Point(14, 187);
            this.StoreSweepDataCB.Margin = new System.Windows.Forms.Padding(11, 0, 4, 3);
            this.StoreSweepDataCB.Name = "StoreSweepDataCB";
            this.StoreSweepDataCB.Size = new System.Drawing.Size(314, 19);
            this.StoreSweepDataCB.TabIndex = 84;
            this.StoreSweepDataCB.Text = "Store info about sweep data within template input files";
            this.StoreSweepDataCB.UseVisualStyleBackColor = true;
            // 
            // EnableSimSystemNotifCB
            // 
            this.EnableSimSystemNotifCB.AutoSize = true;
            this.EnableSimSystemNotifCB.Checked = true;
            this.EnableSimSystemNotifCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableSimSystemNotifCB.Location = new System.Drawing.Point(14, 209);
            this.EnableSimSystemNotifCB.Margin = new System.Windows.Forms.Padding(11, 0, 4, 3);
            this.EnableSimSystemNotifCB.Name = "EnableSimSystemNotifCB";
            this.EnableSimSystemNotifCB.Size = new System.Drawing.Size(477, 19);
            this.EnableSimSystemNotifCB.TabIndex = 85;
            this.EnableSimSystemNotifCB.Text = "Enable system notifications when running a simulation (helps debugging error codes" +
    ")";
            this.EnableSimSystemNotifCB.UseVisualStyleBackColor = true;
            // 
            // devSettingsLabel
            // 
            this.devSettingsLabel.AutoSize = true;
            this.devSettingsLabel.Location = new System.Drawing.Point(12, 231);
            this.devSettingsLabel.Margin = new System.Windows.Forms.Padding(9, 0, 4, 3);
            this.devSettingsLabel.Name = "devSettingsLabel";
            this.devSettingsLabel.Size = new System.Drawing.Size(382, 15);
            this.devSettingsLabel.TabIndex = 41;
            this.devSettingsLabel.Text = "These settings are primarily intended for pelrerel software developers.";
            // 
            // ReplaceChecksumCB
            // 
            this.ReplaceChecksumCB.AutoSize = true;
            this.ReplaceChecksumCB.Location = new System.Drawing.Point(14, 252);
            this.ReplaceChecksumCB.Margin = new System.Windows.Forms.Padding(11, 3, 4, 3);
            this.ReplaceChecksumCB.Name = "ReplaceChecksumCB";
            this.ReplaceChecksumCB.Size = new System.Drawing.Size(289, 19);
            this.ReplaceChecksumCB.TabIndex = 77;
            this.ReplaceChecksumCB.Text = "Replace simulation output files by their checksum";
            this.ReplaceChecksumCB.UseVisualStyleBackColor = true;
            // 
            // autoCancelFLP
            // 
            this.autoCancelFLP.Controls.Add(this.AutoCancelCB);
            this.autoCancelFLP.Controls.Add(this.AutoCancelTimeTB);
            this.autoCancelFLP.Controls.Add(this.minutesLabel);
            this.autoCancelFLP.Controls.Add(this.killRB);
            this.autoCancelFLP.Controls.Add(this.softkillRB);
            this.autoCancelFLP.Location = new System.Drawing.Point(6, 277);
            this.autoCancelFLP.Name = "autoCancelFLP";
            this.autoCancelFLP.Size = new System.Drawing.Size(514, 53);
            this.autoCancelFLP.TabIndex = 81;
            // 
            // AutoCancelCB
            // 
            this.AutoCancelCB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AutoCancelCB.AutoSize = true;
            this.AutoCancelCB.Location = new System.Drawing.Point(8, 3);
            this.AutoCancelCB.Margin = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.AutoCancelCB.Name = "AutoCancelCB";
            this.AutoCancelCB.Size = new System.Drawing.Size(228, 19);
            this.AutoCancelCB.TabIndex = 78;
            this.AutoCancelCB.Text = "Automatically cancel simulations after";
            this.AutoCancelCB.UseVisualStyleBackColor = true;
            this.AutoCancelCB.CheckedChanged += new System.EventHandler(this.AutoCancelCB_CheckedChanged);
            // 
            // AutoCancelTimeTB
            // 
            this.AutoCancelTimeTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AutoCancelTimeTB.Chars = 5;
            this.AutoCancelTimeTB.Enabled = false;
            this.AutoCancelTimeTB.Increment = 0.1D;
            this.AutoCancelTimeTB.Location = new System.Drawing.Point(236, 0);
            this.AutoCancelTimeTB.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.AutoCancelTimeTB.Maximum = 100000D;
            this.AutoCancelTimeTB.Minimum = 0.1D;
            this.AutoCancelTimeTB.Name = "AutoCancelTimeTB";
            this.AutoCancelTimeTB.Size = new System.Drawing.Size(40, 23);
            this.AutoCancelTimeTB.TabIndex = 79;
            this.AutoCancelTimeTB.Text = "0";
            this.AutoCancelTimeTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.AutoCancelTimeTB.Value = 0D;
            // 
            // minutesLabel
            // 
            this.minutesLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.minutesLabel.AutoSize = true;
            this.autoCancelFLP.SetFlowBreak(this.minutesLabel, true);
            this.minutesLabel.Location = new System.Drawing.Point(278, 5);
            this.minutesLabel.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.minutesLabel.Name = "minutesLabel";
            this.minutesLabel.Size = new System.Drawing.Size(50, 15);
            this.minutesLabel.TabIndex = 80;
            this.minutesLabel.Text = "minutes";
            // 
            // killRB
            // 
            this.killRB.AutoSize = true;
            this.killRB.Checked = true;
            this.killRB.Enabled = false;
            this.killRB.Location = new System.Drawing.Point(25, 26);
            this.killRB.Margin = new System.Windows.Forms.Padding(25, 1, 4, 3);
            this.killRB.Name = "killRB";
            this.killRB.Size = new System.Drawing.Size(40, 19);
            this.killRB.TabIndex = 82;
            this.killRB.TabStop = true;
            this.killRB.Text = "kill";
            this.killRB.UseVisualStyleBackColor = true;
            // 
            // softkillRB
            // 
            this.softkillRB.AutoSize = true;
            this.softkillRB.Enabled = false;
            this.softkillRB.Location = new System.Drawing.Point(73, 26);
            this.softkillRB.Margin = new System.Windows.Forms.Padding(4, 1, 4, 3);
            this.softkillRB.Name = "softkillRB";
            this.softkillRB.Size = new System.Drawing.Size(288, 19);
            this.softkillRB.TabIndex = 83;
            this.softkillRB.Text = "softkill (supported by pelrerel++ and pelrerel³)";
            this.softkillRB.UseVisualStyleBackColor = true;
            // 
            // copyExecutableCB
            // 
            this.copyExecutableCB.AutoSize = true;
            this.copyExecutableCB.Location = new System.Drawing.Point(14, 333);
            this.copyExecutableCB.Margin = new System.Windows.Forms.Padding(11, 0, 4, 3);
            this.copyExecutableCB.Name = "copyExecutableCB";
            this.copyExecutableCB.Size = new System.Drawing.Size(423, 19);
            this.copyExecutableCB.TabIndex = 82;
            this.copyExecutableCB.Text = "Use a copy of the pelrerel executable for the simulation (galralia and nn.MSB)";
            this.copyExecutableCB.UseVisualStyleBackColor = true;
            this.copyExecutableCB.CheckedChanged += new System.EventHandler(this.copyExecutableCB_CheckedChanged);
            // 
            // DontDeleteExeCopyCB
            // 
            this.DontDeleteExeCopyCB.AutoSize = true;
            this.DontDeleteExeCopyCB.Location = new System.Drawing.Point(31, 358);
            this.DontDeleteExeCopyCB.Margin = new System.Windows.Forms.Padding(28, 3, 4, 3);
            this.DontDeleteExeCopyCB.Name = "DontDeleteExeCopyCB";
            this.DontDeleteExeCopyCB.Size = new System.Drawing.Size(285, 19);
            this.DontDeleteExeCopyCB.TabIndex = 83;
            this.DontDeleteExeCopyCB.Text = "Do not delete copy of executable after simulation";
            this.DontDeleteExeCopyCB.UseVisualStyleBackColor = true;
            // 
            // ExpertOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ExpertFLP);
            this.Name = "ExpertOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.ExpertFLP.ResumeLayout(false);
            this.ExpertFLP.PerformLayout();
            this.tempDataGB.ResumeLayout(false);
            this.appPathFLP.ResumeLayout(false);
            this.appPathFLP.PerformLayout();
            this.decSymbolGB.ResumeLayout(false);
            this.decimalSymbolFLP.ResumeLayout(false);
            this.decimalSymbolFLP.PerformLayout();
            this.autoCancelFLP.ResumeLayout(false);
            this.autoCancelFLP.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		#region CheckBoxes Initialization
		public ExpertOptions()
		{
			InitializeComponent();

			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            #region start to read out all settings variables

            ReplaceChecksumCB.Checked = Properties.Settings.Default.ReplaceDataWithChecksum;
            copyExecutableCB.Checked = Properties.Settings.Default.CopyExecutableForSimulation;
            DontDeleteExeCopyCB.Checked = Properties.Settings.Default.DontDeleteExeCopy;
            AutoCancelCB.Checked = Properties.Settings.Default.AutoCancelAfterTime;
			// The designer limits this box to the range 0.1 to 100000 minutes.
			AutoCancelTimeTB.Value = Properties.Settings.Default.AutoCancelTimeMinutes;
			softkillRB.Checked = Properties.Settings.Default.AutoCancelTimeSoftkill;
			StoreSweepDataCB.Checked = Properties.Settings.Default.StoreSweepData;
			EnableSimSystemNotifCB.Checked = Properties.Settings.Default.EnableSystemNotifications;

			#endregion end to of reading out all settings variables

			#region Not implemented yet:
			// The box is hidden but still loaded and saved, so its stored value passes through
			// unchanged.
			EnableSimSystemNotifCB.Visible = false;
            #endregion

            AppPathLinkLabel.Text = Application.LocalUserAppDataPath;

			// Both radio buttons share decimalSymbolFLP, so checking one clears the other;
			// alwaysPointRB starts checked, so only the else branch moves the selection.
			if (Properties.Settings.Default.DecimalSeparatorAlwaysPoint)
			{
				alwaysPointRB.Checked = true;
			}
			else
			{
				notAlwaysPointRB.Checked = true;
			}
			decPointOld = Properties.Settings.Default.DecimalSeparatorAlwaysPoint;

			ShowNonworkingCB.Checked = Properties.Settings.Default.ShowNonworkingFeatures;
			// Setting Checked raises CheckedChanged only when the value differs from the unchecked
			// default, so a stored false would leave the expert controls visible without this
			// explicit call.
			ShowNonworkingCB_CheckedChanged(this, EventArgs.Empty);

			// Same reason: with CopyExecutableForSimulation false and DontDeleteExeCopy true, this
			// call unchecks and disables DontDeleteExeCopyCB, so OK later saves false.
			copyExecutableCB_CheckedChanged(this, EventArgs.Empty);
			AutoCancelCB_CheckedChanged(this, EventArgs.Empty);
		}

		#endregion

		#region Saving of settings
		/// <summary>
		/// Does nothing unless returnValue is OK, so Cancel leaves every stored setting as it was.
		/// </summary>
		public override void SaveUserOptions(DialogResult returnValue)
		{

			if (returnValue == DialogResult.OK)
			{
				Properties.Settings.Default.ReplaceDataWithChecksum = ReplaceChecksumCB.Checked;

				Properties.Settings.Default.CopyExecutableForSimulation = copyExecutableCB.Checked;
				Properties.Settings.Default.DontDeleteExeCopy = DontDeleteExeCopyCB.Checked;

				Properties.Settings.Default.AutoCancelAfterTime = AutoCancelCB.Checked;
				Properties.Settings.Default.AutoCancelTimeMinutes = AutoCancelTimeTB.Value;
				Properties.Settings.Default.AutoCancelTimeSoftkill = softkillRB.Checked;

				Properties.Settings.Default.StoreSweepData = StoreSweepDataCB.Checked;
				Properties.Settings.Default.EnableSystemNotifications = EnableSimSystemNotifCB.Checked;

				// Written before the comparison below, which reads this new value back from the
				// settings.
				Properties.Settings.Default.DecimalSeparatorAlwaysPoint = this.alwaysPointRB.Checked;

				Properties.Settings.Default.ShowNonworkingFeatures = ShowNonworkingCB.Checked;

				/// decimal separator
				if (decPointOld != Properties.Settings.Default.DecimalSeparatorAlwaysPoint && mainFormRef.getCurrentOutputControl() != null)
					mainFormRef.UpdateOutputGraph();
			}
		}
        #endregion

        /// <summary>
        /// to see the folder where all of the evtalio files are saved.
        /// </summary>
        private void AppPathLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // UseShellExecute lets the shell open the folder path instead of running it as a
                // program; LinkVisited is set only if Start does not throw.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Application.LocalUserAppDataPath) { UseShellExecute = true });
                AppPathLinkLabel.LinkVisited = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Cannot open folder in File Explorer.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowNonworkingCB_CheckedChanged(object sender, EventArgs e)
        {
            // Hidden boxes keep their Checked values and are still saved by SaveUserOptions.
            copyExecutableCB.Visible = ShowNonworkingCB.Checked;
            DontDeleteExeCopyCB.Visible = ShowNonworkingCB.Checked;

            AppPathLabel.Visible = ShowNonworkingCB.Checked;
            AppPathLinkLabel.Visible = ShowNonworkingCB.Checked;
        }

        private void copyExecutableCB_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the dependent box means a disabled box is never saved as checked.
            DontDeleteExeCopyCB.Enabled = copyExecutableCB.Checked;
            if (!copyExecutableCB.Checked)
                DontDeleteExeCopyCB.Checked = false;
        }

        private void AutoCancelCB_CheckedChanged(object sender, EventArgs e)
        {
            // Saving stores only softkillRB.Checked, so killRB being selected is the false case.
            AutoCancelTimeTB.Enabled = AutoCancelCB.Checked;
            killRB.Enabled = AutoCancelCB.Checked;
            softkillRB.Enabled = AutoCancelCB.Checked;
        }
    }
}
