/*
 * Shows the stored simulation settings as a Windows Forms options page and writes them back when
 * the dialog is accepted. The settings cover the output folder, run behaviour, log contents and
 * extra command-line arguments. The constructor copies each stored setting into its control, then
 * sets the enabled state of the dependent controls. While the page is open, the event handlers
 * keep those dependent checkboxes enabled together with their parent option, check a typed output
 * folder when focus leaves the box, and offer a folder browser. SaveUserOptions writes settings
 * only on OK, then points the current output view at the new folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autofac.Core;
using NLog;
using ScienceKit;

namespace evtalio
{
	/// <summary>
	/// mainFormRef and miscFolderBrowserDialog are used here without being declared in this class,
	/// so they must come from the base options control.
	/// </summary>
	public class SimulationOptions : Options.PelrerelOptionsControl
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel SimulationFLP;
        private System.Windows.Forms.GroupBox outputFolderGB;
        private System.Windows.Forms.FlowLayoutPanel outputFolder2FLP;
        private System.Windows.Forms.FlowLayoutPanel outputFolder1FLP;
        private System.Windows.Forms.Label nn3ExeWinLabel;
        private System.Windows.Forms.Button nn3ExeWinButton;
        private System.Windows.Forms.GroupBox addCmdArgGB;
        private System.Windows.Forms.FlowLayoutPanel addCmdArgFLP;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label outputPathLabel;
        private System.Windows.Forms.TextBox simOutputTB;
        private System.Windows.Forms.Button outputFolderButton;
        private System.Windows.Forms.TextBox addCmdArgTB;
        private System.Windows.Forms.Label addCmdArgLabel;
        private System.Windows.Forms.GroupBox simOptionsGB;
        private System.Windows.Forms.FlowLayoutPanel simOptionsFLP;
        private System.Windows.Forms.GroupBox logFileGB;
        private System.Windows.Forms.FlowLayoutPanel logFileFLP;
        private System.Windows.Forms.CheckBox timeInLogCB;
        private System.Windows.Forms.CheckBox MemoryLogCB;
        private System.Windows.Forms.CheckBox DebugLogOutputCB;
        private System.Windows.Forms.FlowLayoutPanel autoSaveTimeFLP;
        private System.Windows.Forms.CheckBox SaveLogIntervalCB;
        private ScienceKit.DoubleTextBox logSaveInterval;
        private System.Windows.Forms.Label secondsLabel;
        private System.Windows.Forms.CheckBox AutoRunCB;
        private System.Windows.Forms.CheckBox KillProcessTreeCB;
        private System.Windows.Forms.CheckBox cleanOverwriteCB;
        private System.Windows.Forms.CheckBox InclDateOutputFolderCB;
        private System.Windows.Forms.CheckBox overwriteSimulationCheckBox;
        private System.Windows.Forms.FlowLayoutPanel folderOptionsFLP;
        private System.Windows.Forms.CheckBox IncludeToolInNameCB;
        private System.Windows.Forms.CheckBox addOnTeltetorCB;
        private System.Windows.Forms.CheckBox addOnNn3CB;
        private System.Windows.Forms.CheckBox addOnNegfCB;
        private System.Windows.Forms.CheckBox addOnMsbCB;
        private System.Windows.Forms.CheckBox ClearOutputLogCB;

		public SimulationOptions()
		{
			// InitializeComponent must run first so that every control exists. The settings
			// assigned below then replace the designer defaults, such as the interval of 10 and
			// the indeterminate state of IncludeToolInNameCB.
			InitializeComponent();
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;

			this.simOutputTB.Text = Properties.Settings.Default.SimOutput;
            this.overwriteSimulationCheckBox.Checked = Properties.Settings.Default.OverwriteSimulationOutput;
            // Enabled is set directly because CheckedChanged fires only when Checked actually
            // changes. The designer default is false, so a stored false raises no event and leaves
            // the handler unrun.
            this.cleanOverwriteCB.Checked = Properties.Settings.Default.CleanOverwriteSimOut; this.cleanOverwriteCB.Enabled = this.overwriteSimulationCheckBox.Checked;
            this.InclDateOutputFolderCB.Checked = Properties.Settings.Default.IncludeDateInOutputFolderName;
            this.addOnMsbCB.Checked = Properties.Settings.Default.FolderAddOnMsb;
            this.addOnTeltetorCB.Checked = Properties.Settings.Default.FolderAddOnTELTETOR;
            this.addOnNn3CB.Checked = Properties.Settings.Default.FolderAddOnGALRALIA;
            this.addOnNegfCB.Checked = Properties.Settings.Default.FolderAddOnNEGF;
            // The designer starts this box Indeterminate, which already reads as Checked. A stored
            // true therefore raises no event and leaves the add-on boxes enabled. A stored false
            // switches it to Unchecked, fires IncludeToolInNameCB_CheckedChanged, and disables all
            // four add-on boxes.
            this.IncludeToolInNameCB.Checked = Properties.Settings.Default.FolderAddOnSuffix;

            this.KillProcessTreeCB.Checked = Properties.Settings.Default.killChildProcesses;
            this.AutoRunCB.Checked = Properties.Settings.Default.AutoRunSimuEnabled;
            this.SaveLogIntervalCB.Checked = Properties.Settings.Default.Savelog_periodicaly;
            // The interval box accepts 1 to 50000, as set in the designer. It is usable only while
            // periodic saving is on; the same pairing is kept by
            // Savelog_periodicalyCB_CheckedChanged.
            this.logSaveInterval.Value = Properties.Settings.Default.Savelog_period; this.logSaveInterval.Enabled = this.SaveLogIntervalCB.Checked;
            this.ClearOutputLogCB.Checked = Properties.Settings.Default.ClearOutputlogfield; this.ClearOutputLogCB.Enabled = this.SaveLogIntervalCB.Checked;

            this.MemoryLogCB.Checked = Properties.Settings.Default.MemoryInLog;
            this.DebugLogOutputCB.Checked = Properties.Settings.Default.DebugOutput;
            this.addCmdArgTB.Text = Properties.Settings.Default.AdditionalCommandLineArguments;
            this.timeInLogCB.Checked = Properties.Settings.Default.TimeInLog;
        }

        /// <summary>
        /// Any result other than OK leaves every stored setting untouched, so edits made on the
        /// page are simply dropped.
        /// </summary>
        public override void SaveUserOptions(DialogResult returnValue)
        {
            if (returnValue == DialogResult.OK)
            {
                Properties.Settings.Default.OverwriteSimulationOutput = this.overwriteSimulationCheckBox.Checked;
                Properties.Settings.Default.CleanOverwriteSimOut = this.cleanOverwriteCB.Checked;
                Properties.Settings.Default.SimOutput = this.simOutputTB.Text;
                Properties.Settings.Default.IncludeDateInOutputFolderName = this.InclDateOutputFolderCB.Checked;

                Properties.Settings.Default.killChildProcesses = this.KillProcessTreeCB.Checked;
                Properties.Settings.Default.AutoRunSimuEnabled = this.AutoRunCB.Checked;
                Properties.Settings.Default.Savelog_periodicaly = this.SaveLogIntervalCB.Checked;
                Properties.Settings.Default.Savelog_period = this.logSaveInterval.Value;
                Properties.Settings.Default.ClearOutputlogfield = this.ClearOutputLogCB.Checked;

                Properties.Settings.Default.MemoryInLog = this.MemoryLogCB.Checked;
                Properties.Settings.Default.DebugOutput = this.DebugLogOutputCB.Checked;
                Properties.Settings.Default.AdditionalCommandLineArguments = this.addCmdArgTB.Text;
                Properties.Settings.Default.TimeInLog = this.timeInLogCB.Checked;

                Properties.Settings.Default.FolderAddOnMsb = this.addOnMsbCB.Checked;
                Properties.Settings.Default.FolderAddOnTELTETOR = this.addOnTeltetorCB.Checked;
                Properties.Settings.Default.FolderAddOnGALRALIA = this.addOnNn3CB.Checked;
                Properties.Settings.Default.FolderAddOnNEGF = this.addOnNegfCB.Checked;
                Properties.Settings.Default.FolderAddOnSuffix = this.IncludeToolInNameCB.Checked;


                // This is null when no output view is current. In that case only the settings are
                // updated.
                OutputControl output = mainFormRef.getCurrentOutputControl();
                if (output != null)
                {
                    // This reads back the setting just written, so the view and its tab title
                    // receive exactly the text held in simOutputTB.
                    output.graphControl1.outputFolderView1.OutputFolder = Properties.Settings.Default.SimOutput;
                    output.TabReference.Text = Properties.Settings.Default.SimOutput;
                }
            }
        }

        /// <summary>
        /// Keeps both the interval box and the clear-log option usable only while periodic log
        /// saving is checked. Their values are still saved when they are disabled.
        /// </summary>
        private void Savelog_periodicalyCB_CheckedChanged(object sender, System.EventArgs e)
		{
			this.logSaveInterval.Enabled = this.SaveLogIntervalCB.Checked;
			this.ClearOutputLogCB.Enabled = this.SaveLogIntervalCB.Checked ;
		}

        private void simOutputTB_Leave(object sender, System.EventArgs e)
        {
            // The text is trimmed before the existence check, so a path typed with stray spaces is
            // tested and stored without them.
            this.simOutputTB.Text = this.simOutputTB.Text.Trim();

            // An empty box skips the check entirely. If the user answers No, the missing path
            // stays in the box and is saved on OK.
            if (!System.IO.Directory.Exists(this.simOutputTB.Text) && this.simOutputTB.Text != "")
            {
                DialogResult dres = MessageBox.Show(
                    "The folder '" + this.simOutputTB.Text + "' does not exist." + Environment.NewLine + Environment.NewLine + "Would you like to create it?",
                    "Folder not found", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dres == DialogResult.Yes)
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(this.simOutputTB.Text);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Cannot create directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // If creating the folder fails, the box goes back to the last saved folder
                        // rather than keeping a path that could not be created.
                        this.simOutputTB.Text = Properties.Settings.Default.SimOutput;
                    }
                }
            }
        }

        private void outputFolderButton_Click(object sender, System.EventArgs e)
        {
            miscFolderBrowserDialog.Description = "Choose simulation output folder (Be careful because simulation output can exceed 1 GB!)";
            // The dialog opens at the folder currently typed in the box. If it is cancelled, the
            // box keeps its text.
            miscFolderBrowserDialog.SelectedPath = this.simOutputTB.Text;
            if (miscFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting Text from code does not raise Leave. A path picked here is therefore not
                // trimmed or offered for creation by simOutputTB_Leave.
                this.simOutputTB.Text = miscFolderBrowserDialog.SelectedPath;
            }
        }

        private void overwriteSimulationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the folder at start only applies together with overwriting. Its checked
            // state is kept while disabled and is still saved.
            this.cleanOverwriteCB.Enabled = this.overwriteSimulationCheckBox.Checked;
        }
        /// <summary>
        /// Click is used instead of CheckedChanged so that the warning appears only for user
        /// clicks, not when the constructor loads the setting. It is shown only when the click
        /// leaves the box checked.
        /// </summary>
        private void cleanOverwriteCB_Click(object sender, EventArgs e)
        {
            if (this.cleanOverwriteCB.Enabled && this.cleanOverwriteCB.Checked)
                MessageBox.Show("Please be careful when naming your input file and setting your output directory. " +
                    "Do not use terms and paths of your local system (such as \"Documents.in\" within the user directory), as it can lead to undesired behavior when deleting that folders content." + Environment.NewLine + Environment.NewLine +
                    "We recommend using a separate output directory such as \"pelrerel output\" to ensure the safety of this feature.",
                    "Clean overwrite option selected");
        }

        private void IncludeToolInNameCB_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is true for both the Checked and Indeterminate states. The add-on boxes are
            // therefore enabled in either state, including the designer's starting state.
            if (this.IncludeToolInNameCB.Checked)
            {
                this.addOnMsbCB.Enabled = true;
                this.addOnNegfCB.Enabled = true;
                this.addOnNn3CB.Enabled = true;
                this.addOnTeltetorCB.Enabled = true;
            }
            else
            {
                // Only a real Unchecked state disables the add-on boxes. Their checked values are
                // kept and still saved while they are disabled.
                if (this.IncludeToolInNameCB.CheckState == CheckState.Unchecked)
                {
                    this.addOnMsbCB.Enabled = false;
                    this.addOnNegfCB.Enabled = false;
                    this.addOnNn3CB.Enabled = false;
                    this.addOnTeltetorCB.Enabled = false;
                }
            }
        }

        /// <summary>
        /// This handler is wired to the CheckedChanged event of all four add-on boxes and has no
        /// effect. Their values are read only when SaveUserOptions stores them.
        /// </summary>
        private void AddToolName_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose (disposing true).
            // base.Dispose runs in both cases so that the control's own resources are freed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
		{
            this.SimulationFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.outputFolderGB = new System.Windows.Forms.GroupBox();
            this.outputFolder1FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.outputFolder2FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.outputPathLabel = new System.Windows.Forms.Label();
            this.simOutputTB = new System.Windows.Forms.TextBox();
            this.outputFolderButton = new System.Windows.Forms.Button();
            this.folderOptionsFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.overwriteSimulationCheckBox = new System.Windows.Forms.CheckBox();
            this.cleanOverwriteCB = new System.Windows.Forms.CheckBox();
            this.IncludeToolInNameCB = new System.Windows.Forms.CheckBox();
            this.InclDateOutputFolderCB = new System.Windows.Forms.CheckBox();
            this.addOnTeltetorCB = new System.Windows.Forms.CheckBox();
            this.addOnNn3CB = new System.Windows.Forms.CheckBox();
            this.addOnNegfCB = new System.Windows.Forms.CheckBox();
            this.addOnMsbCB = new System.Windows.Forms.CheckBox();
            this.simOptionsGB = new System.Windows.Forms.GroupBox();
            this.simOptionsFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.AutoRunCB = new System.Windows.Forms.CheckBox();
            this.KillProcessTreeCB = new System.Windows.Forms.CheckBox();
            this.autoSaveTimeFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.SaveLogIntervalCB = new System.Windows.Forms.CheckBox();
            this.logSaveInterval = new ScienceKit.DoubleTextBox();
            this.secondsLabel = new System.Windows.Forms.Label();
            this.ClearOutputLogCB = new System.Windows.Forms.CheckBox();
            this.logFileGB = new System.Windows.Forms.GroupBox();
            this.logFileFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.timeInLogCB = new System.Windows.Forms.CheckBox();
            this.MemoryLogCB = new System.Windows.Forms.CheckBox();
            this.DebugLogOutputCB = new System.Windows.Forms.CheckBox();
            this.addCmdArgGB = new System.Windows.Forms.GroupBox();
            this.addCmdArgFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.addCmdArgLabel = new System.Windows.Forms.Label();
            this.addCmdArgTB = new System.Windows.Forms.TextBox();
            this.nn3ExeWinLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinButton = new System.Windows.Forms.Button();
            this.SimulationFLP.SuspendLayout();
            this.outputFolderGB.SuspendLayout();
            this.outputFolder1FLP.SuspendLayout();
            this.outputFolder2FLP.SuspendLayout();
            this.folderOptionsFLP.SuspendLayout();
            this.simOptionsGB.SuspendLayout();
            this.simOptionsFLP.SuspendLayout();
            this.autoSaveTimeFLP.SuspendLayout();
            this.logFileGB.SuspendLayout();
            this.logFileFLP.SuspendLayout();
            this.addCmdArgGB.SuspendLayout();
            this.addCmdArgFLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimulationFLP
            // 
            this.SimulationFLP.AutoScroll = true;
            this.SimulationFLP.Controls.Add(this.outputFolderGB);
            this.SimulationFLP.Controls.Add(this.simOptionsGB);
            this.SimulationFLP.Controls.Add(this.addCmdArgGB);
            this.SimulationFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SimulationFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.SimulationFLP.Location = new System.Drawing.Point(0, 0);
            this.SimulationFLP.Name = "SimulationFLP";
            this.SimulationFLP.Padding = new System.Windows.Forms.Padding(3);
            this.SimulationFLP.Size = new System.Drawing.Size(526, 400);
            this.SimulationFLP.TabIndex = 0;
            this.SimulationFLP.WrapContents = false;
            // 
            // outputFolderGB
            // 
            this.outputFolderGB.Controls.Add(this.outputFolder1FLP);
            this.outputFolderGB.Location = new System.Drawing.Point(3, 6);
            this.outputFolderGB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.outputFolderGB.Name = "outputFolderGB";
            this.outputFolderGB.Size = new System.Drawing.Size(522, 130);
            this.outputFolderGB.TabIndex = 16;
            this.outputFolderGB.TabStop = false;
            this.outputFolderGB.Text = "Simulation output folder";
            // 
            // outputFolder1FLP
            // 
            this.outputFolder1FLP.Controls.Add(this.outputFolder2FLP);
            this.outputFolder1FLP.Controls.Add(this.folderOptionsFLP);
            this.outputFolder1FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputFolder1FLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.outputFolder1FLP.Location = new System.Drawing.Point(3, 19);
            this.outputFolder1FLP.Name = "outputFolder1FLP";
            this.outputFolder1FLP.Size = new System.Drawing.Size(516, 108);
            this.outputFolder1FLP.TabIndex = 16;
            // 
            // outputFolder2FLP
            // 
            this.outputFolder2FLP.Controls.Add(this.outputPathLabel);
            this.outputFolder2FLP.Controls.Add(this.simOutputTB);
            this.outputFolder2FLP.Controls.Add(this.outputFolderButton);
            this.outputFolder2FLP.Location = new System.Drawing.Point(0, 0);
            this.outputFolder2FLP.Margin = new System.Windows.Forms.Padding(0);
            this.outputFolder2FLP.Name = "outputFolder2FLP";
            this.outputFolder2FLP.Size = new System.Drawing.Size(516, 30);
            this.outputFolder2FLP.TabIndex = 14;
            // 
            // outputPathLabel
            // 
            this.outputPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.outputPathLabel.AutoSize = true;
            this.outputPathLabel.Location = new System.Drawing.Point(4, 4);
            this.outputPathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.outputPathLabel.Name = "outputPathLabel";
            this.outputPathLabel.Size = new System.Drawing.Size(82, 15);
            this.outputPathLabel.TabIndex = 29;
            this.outputPathLabel.Text = "Output folder:";
            // 
            // simOutputTB
            // 
            this.simOutputTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.simOutputTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.simOutputTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.simOutputTB.Location = new System.Drawing.Point(94, 0);
            this.simOutputTB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simOutputTB.Name = "simOutputTB";
            this.simOutputTB.Size = new System.Drawing.Size(335, 23);
            this.simOutputTB.TabIndex = 10;
            this.simOutputTB.Leave += new System.EventHandler(this.simOutputTB_Leave);
            // 
            // outputFolderButton
            // 
            this.outputFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.outputFolderButton.Location = new System.Drawing.Point(437, 1);
            this.outputFolderButton.Margin = new System.Windows.Forms.Padding(4, 1, 4, 0);
            this.outputFolderButton.Name = "outputFolderButton";
            this.outputFolderButton.Size = new System.Drawing.Size(47, 23);
            this.outputFolderButton.TabIndex = 3;
            this.outputFolderButton.Text = "...";
            this.outputFolderButton.UseVisualStyleBackColor = true;
            this.outputFolderButton.Click += new System.EventHandler(this.outputFolderButton_Click);
            // 
            // folderOptionsFLP
            // 
            this.folderOptionsFLP.Controls.Add(this.overwriteSimulationCheckBox);
            this.folderOptionsFLP.Controls.Add(this.cleanOverwriteCB);
            this.folderOptionsFLP.Controls.Add(this.IncludeToolInNameCB);
            this.folderOptionsFLP.Controls.Add(this.InclDateOutputFolderCB);
            this.folderOptionsFLP.Controls.Add(this.addOnTeltetorCB);
            this.folderOptionsFLP.Controls.Add(this.addOnNn3CB);
            this.folderOptionsFLP.Controls.Add(this.addOnNegfCB);
            this.folderOptionsFLP.Controls.Add(this.addOnMsbCB);
            this.folderOptionsFLP.Location = new System.Drawing.Point(0, 30);
            this.folderOptionsFLP.Margin = new System.Windows.Forms.Padding(0);
            this.folderOptionsFLP.Name = "folderOptionsFLP";
            this.folderOptionsFLP.Size = new System.Drawing.Size(516, 78);
            this.folderOptionsFLP.TabIndex = 75;
            // 
            // overwriteSimulationCheckBox
            // 
            this.overwriteSimulationCheckBox.AutoSize = true;
            this.overwriteSimulationCheckBox.Location = new System.Drawing.Point(4, 3);
            this.overwriteSimulationCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.overwriteSimulationCheckBox.Name = "overwriteSimulationCheckBox";
            this.overwriteSimulationCheckBox.Size = new System.Drawing.Size(155, 19);
            this.overwriteSimulationCheckBox.TabIndex = 72;
            this.overwriteSimulationCheckBox.Text = "Overwrite existing folder";
            this.overwriteSimulationCheckBox.UseVisualStyleBackColor = true;
            this.overwriteSimulationCheckBox.CheckedChanged += new System.EventHandler(this.overwriteSimulationCheckBox_CheckedChanged);
            // 
            // cleanOverwriteCB
            // 
            this.cleanOverwriteCB.AutoSize = true;
            this.cleanOverwriteCB.Location = new System.Drawing.Point(167, 3);
            this.cleanOverwriteCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cleanOverwriteCB.Name = "cleanOverwriteCB";
            this.cleanOverwriteCB.Size = new System.Drawing.Size(229, 19);
            this.cleanOverwriteCB.TabIndex = 74;
            this.cleanOverwriteCB.Text = "Clear folder content at simulation start";
            this.cleanOverwriteCB.UseVisualStyleBackColor = true;
            this.cleanOverwriteCB.Click += new System.EventHandler(this.cleanOverwriteCB_Click);
            // 
            // IncludeToolInNameCB
            // 
            this.IncludeToolInNameCB.AutoSize = true;
            this.IncludeToolInNameCB.Checked = true;
            this.IncludeToolInNameCB.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.IncludeToolInNameCB.Location = new System.Drawing.Point(4, 28);
            this.IncludeToolInNameCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.IncludeToolInNameCB.Name = "IncludeToolInNameCB";
            this.IncludeToolInNameCB.Size = new System.Drawing.Size(222, 19);
            this.IncludeToolInNameCB.TabIndex = 75;
            this.IncludeToolInNameCB.Text = "Include pelrerel tool in folder name";
            this.IncludeToolInNameCB.UseVisualStyleBackColor = true;
            this.IncludeToolInNameCB.CheckedChanged += new System.EventHandler(this.IncludeToolInNameCB_CheckedChanged);
            // 
            // InclDateOutputFolderCB
            // 
            this.InclDateOutputFolderCB.AutoSize = true;
            this.folderOptionsFLP.SetFlowBreak(this.InclDateOutputFolderCB, true);
            this.InclDateOutputFolderCB.Location = new System.Drawing.Point(234, 28);
            this.InclDateOutputFolderCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.InclDateOutputFolderCB.Name = "InclDateOutputFolderCB";
            this.InclDateOutputFolderCB.Size = new System.Drawing.Size(171, 19);
            this.InclDateOutputFolderCB.TabIndex = 73;
            this.InclDateOutputFolderCB.Text = "Include date in folder name";
            this.InclDateOutputFolderCB.UseVisualStyleBackColor = true;
            // 
            // addOnTeltetorCB
            // 
            this.addOnTeltetorCB.AutoSize = true;
            this.addOnTeltetorCB.Checked = true;
            this.addOnTeltetorCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.addOnTeltetorCB.Location = new System.Drawing.Point(4, 53);
            this.addOnTeltetorCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.addOnTeltetorCB.Name = "addOnTeltetorCB";
            this.addOnTeltetorCB.Size = new System.Drawing.Size(47, 19);
            this.addOnTeltetorCB.TabIndex = 76;
            this.addOnTeltetorCB.Text = "teltetor";
            this.addOnTeltetorCB.UseVisualStyleBackColor = true;
            this.addOnTeltetorCB.CheckedChanged += new System.EventHandler(this.AddToolName_CheckedChanged);
            // 
            // addOnNn3CB
            // 
            this.addOnNn3CB.AutoSize = true;
            this.addOnNn3CB.Checked = true;
            this.addOnNn3CB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.addOnNn3CB.Location = new System.Drawing.Point(59, 53);
            this.addOnNn3CB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.addOnNn3CB.Name = "addOnNn3CB";
            this.addOnNn3CB.Size = new System.Drawing.Size(46, 19);
            this.addOnNn3CB.TabIndex = 77;
            this.addOnNn3CB.Text = "galralia";
            this.addOnNn3CB.UseVisualStyleBackColor = true;
            this.addOnNn3CB.CheckedChanged += new System.EventHandler(this.AddToolName_CheckedChanged);
            // 
            // addOnNegfCB
            // 
            this.addOnNegfCB.AutoSize = true;
            this.addOnNegfCB.Location = new System.Drawing.Point(113, 53);
            this.addOnNegfCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.addOnNegfCB.Name = "addOnNegfCB";
            this.addOnNegfCB.Size = new System.Drawing.Size(50, 19);
            this.addOnNegfCB.TabIndex = 78;
            this.addOnNegfCB.Text = "negf";
            this.addOnNegfCB.UseVisualStyleBackColor = true;
            this.addOnNegfCB.CheckedChanged += new System.EventHandler(this.AddToolName_CheckedChanged);
            // 
            // addOnMsbCB
            // 
            this.addOnMsbCB.AutoSize = true;
            this.addOnMsbCB.Location = new System.Drawing.Point(171, 53);
            this.addOnMsbCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.addOnMsbCB.Name = "addOnMsbCB";
            this.addOnMsbCB.Size = new System.Drawing.Size(49, 19);
            this.addOnMsbCB.TabIndex = 79;
            this.addOnMsbCB.Text = "msb";
            this.addOnMsbCB.UseVisualStyleBackColor = true;
            this.addOnMsbCB.CheckedChanged += new System.EventHandler(this.AddToolName_CheckedChanged);
            // 
            // simOptionsGB
            // 
            this.simOptionsGB.Controls.Add(this.simOptionsFLP);
            this.simOptionsGB.Location = new System.Drawing.Point(3, 139);
            this.simOptionsGB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.simOptionsGB.Name = "simOptionsGB";
            this.simOptionsGB.Size = new System.Drawing.Size(522, 192);
            this.simOptionsGB.TabIndex = 19;
            this.simOptionsGB.TabStop = false;
            this.simOptionsGB.Text = "Simulation options";
            // 
            // simOptionsFLP
            // 
            this.simOptionsFLP.Controls.Add(this.AutoRunCB);
            this.simOptionsFLP.Controls.Add(this.KillProcessTreeCB);
            this.simOptionsFLP.Controls.Add(this.autoSaveTimeFLP);
            this.simOptionsFLP.Controls.Add(this.logFileGB);
            this.simOptionsFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simOptionsFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.simOptionsFLP.Location = new System.Drawing.Point(3, 19);
            this.simOptionsFLP.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.simOptionsFLP.Name = "simOptionsFLP";
            this.simOptionsFLP.Size = new System.Drawing.Size(516, 170);
            this.simOptionsFLP.TabIndex = 0;
            // 
            // AutoRunCB
            // 
            this.AutoRunCB.AutoSize = true;
            this.AutoRunCB.Location = new System.Drawing.Point(10, 3);
            this.AutoRunCB.Margin = new System.Windows.Forms.Padding(10, 3, 4, 3);
            this.AutoRunCB.Name = "AutoRunCB";
            this.AutoRunCB.Size = new System.Drawing.Size(419, 19);
            this.AutoRunCB.TabIndex = 70;
            this.AutoRunCB.Text = "Automatically start simulations, if batch list is not empty (executed locally)";
            this.AutoRunCB.UseVisualStyleBackColor = true;
            // 
            // KillProcessTreeCB
            // 
            this.KillProcessTreeCB.AutoSize = true;
            this.KillProcessTreeCB.Location = new System.Drawing.Point(10, 28);
            this.KillProcessTreeCB.Margin = new System.Windows.Forms.Padding(10, 3, 4, 3);
            this.KillProcessTreeCB.Name = "KillProcessTreeCB";
            this.KillProcessTreeCB.Size = new System.Drawing.Size(458, 19);
            this.KillProcessTreeCB.TabIndex = 71;
            this.KillProcessTreeCB.Text = "Kill whole process tree when stopping a simulation (can lead to unresponsiveness)" +
    "";
            this.KillProcessTreeCB.UseVisualStyleBackColor = true;
            // 
            // autoSaveTimeFLP
            // 
            this.autoSaveTimeFLP.Controls.Add(this.SaveLogIntervalCB);
            this.autoSaveTimeFLP.Controls.Add(this.logSaveInterval);
            this.autoSaveTimeFLP.Controls.Add(this.secondsLabel);
            this.autoSaveTimeFLP.Controls.Add(this.ClearOutputLogCB);
            this.autoSaveTimeFLP.Location = new System.Drawing.Point(3, 50);
            this.autoSaveTimeFLP.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.autoSaveTimeFLP.Name = "autoSaveTimeFLP";
            this.autoSaveTimeFLP.Size = new System.Drawing.Size(510, 48);
            this.autoSaveTimeFLP.TabIndex = 63;
            // 
            // SaveLogIntervalCB
            // 
            this.SaveLogIntervalCB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SaveLogIntervalCB.AutoSize = true;
            this.SaveLogIntervalCB.Location = new System.Drawing.Point(7, 3);
            this.SaveLogIntervalCB.Margin = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.SaveLogIntervalCB.Name = "SaveLogIntervalCB";
            this.SaveLogIntervalCB.Size = new System.Drawing.Size(197, 19);
            this.SaveLogIntervalCB.TabIndex = 60;
            this.SaveLogIntervalCB.Text = "Automatically save log files after";
            this.SaveLogIntervalCB.UseVisualStyleBackColor = true;
            this.SaveLogIntervalCB.CheckedChanged += new System.EventHandler(this.Savelog_periodicalyCB_CheckedChanged);
            // 
            // logSaveInterval
            // 
            this.logSaveInterval.Chars = 5;
            this.logSaveInterval.Enabled = false;
            this.logSaveInterval.Increment = 1D;
            this.logSaveInterval.Location = new System.Drawing.Point(204, 1);
            this.logSaveInterval.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.logSaveInterval.Maximum = 50000D;
            this.logSaveInterval.Minimum = 1D;
            this.logSaveInterval.Name = "logSaveInterval";
            this.logSaveInterval.Size = new System.Drawing.Size(40, 23);
            this.logSaveInterval.TabIndex = 61;
            this.logSaveInterval.Text = "10";
            this.logSaveInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.logSaveInterval.Value = 10D;
            // 
            // secondsLabel
            // 
            this.secondsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.secondsLabel.AutoSize = true;
            this.secondsLabel.Location = new System.Drawing.Point(248, 5);
            this.secondsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.secondsLabel.Name = "secondsLabel";
            this.secondsLabel.Size = new System.Drawing.Size(53, 15);
            this.secondsLabel.TabIndex = 62;
            this.secondsLabel.Text = "seconds.";
            // 
            // ClearOutputLogCB
            // 
            this.ClearOutputLogCB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ClearOutputLogCB.AutoSize = true;
            this.ClearOutputLogCB.Checked = true;
            this.ClearOutputLogCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ClearOutputLogCB.Location = new System.Drawing.Point(312, 3);
            this.ClearOutputLogCB.Margin = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.ClearOutputLogCB.Name = "ClearOutputLogCB";
            this.ClearOutputLogCB.Size = new System.Drawing.Size(138, 19);
            this.ClearOutputLogCB.TabIndex = 63;
            this.ClearOutputLogCB.Text = "Clear output log field";
            this.ClearOutputLogCB.UseVisualStyleBackColor = true;
            // 
            // logFileGB
            // 
            this.logFileGB.Controls.Add(this.logFileFLP);
            this.logFileGB.Location = new System.Drawing.Point(3, 101);
            this.logFileGB.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.logFileGB.Name = "logFileGB";
            this.logFileGB.Size = new System.Drawing.Size(481, 67);
            this.logFileGB.TabIndex = 0;
            this.logFileGB.TabStop = false;
            this.logFileGB.Text = "Include in log file:";
            // 
            // logFileFLP
            // 
            this.logFileFLP.Controls.Add(this.timeInLogCB);
            this.logFileFLP.Controls.Add(this.MemoryLogCB);
            this.logFileFLP.Controls.Add(this.DebugLogOutputCB);
            this.logFileFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logFileFLP.Location = new System.Drawing.Point(3, 19);
            this.logFileFLP.Name = "logFileFLP";
            this.logFileFLP.Size = new System.Drawing.Size(475, 45);
            this.logFileFLP.TabIndex = 0;
            // 
            // timeInLogCB
            // 
            this.timeInLogCB.AutoSize = true;
            this.timeInLogCB.Location = new System.Drawing.Point(4, 3);
            this.timeInLogCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.timeInLogCB.Name = "timeInLogCB";
            this.timeInLogCB.Size = new System.Drawing.Size(110, 19);
            this.timeInLogCB.TabIndex = 58;
            this.timeInLogCB.Text = "Simulation time";
            this.timeInLogCB.UseVisualStyleBackColor = true;
            // 
            // MemoryLogCB
            // 
            this.MemoryLogCB.AutoSize = true;
            this.MemoryLogCB.Location = new System.Drawing.Point(122, 3);
            this.MemoryLogCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MemoryLogCB.Name = "MemoryLogCB";
            this.MemoryLogCB.Size = new System.Drawing.Size(166, 19);
            this.MemoryLogCB.TabIndex = 56;
            this.MemoryLogCB.Text = "Memory usage (units: MB)";
            this.MemoryLogCB.UseVisualStyleBackColor = true;
            // 
            // DebugLogOutputCB
            // 
            this.DebugLogOutputCB.AutoSize = true;
            this.DebugLogOutputCB.Location = new System.Drawing.Point(296, 3);
            this.DebugLogOutputCB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DebugLogOutputCB.Name = "DebugLogOutputCB";
            this.DebugLogOutputCB.Size = new System.Drawing.Size(127, 19);
            this.DebugLogOutputCB.TabIndex = 57;
            this.DebugLogOutputCB.Text = "Debug information";
            this.DebugLogOutputCB.UseVisualStyleBackColor = true;
            // 
            // addCmdArgGB
            // 
            this.addCmdArgGB.Controls.Add(this.addCmdArgFLP);
            this.addCmdArgGB.Location = new System.Drawing.Point(3, 334);
            this.addCmdArgGB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.addCmdArgGB.Name = "addCmdArgGB";
            this.addCmdArgGB.Size = new System.Drawing.Size(522, 63);
            this.addCmdArgGB.TabIndex = 18;
            this.addCmdArgGB.TabStop = false;
            this.addCmdArgGB.Text = "Additional arguments passed to the executable";
            // 
            // addCmdArgFLP
            // 
            this.addCmdArgFLP.Controls.Add(this.addCmdArgLabel);
            this.addCmdArgFLP.Controls.Add(this.addCmdArgTB);
            this.addCmdArgFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addCmdArgFLP.Location = new System.Drawing.Point(3, 19);
            this.addCmdArgFLP.Name = "addCmdArgFLP";
            this.addCmdArgFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.addCmdArgFLP.Size = new System.Drawing.Size(516, 41);
            this.addCmdArgFLP.TabIndex = 16;
            // 
            // addCmdArgLabel
            // 
            this.addCmdArgLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.addCmdArgLabel.AutoSize = true;
            this.addCmdArgLabel.Location = new System.Drawing.Point(4, 7);
            this.addCmdArgLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.addCmdArgLabel.Name = "addCmdArgLabel";
            this.addCmdArgLabel.Size = new System.Drawing.Size(89, 15);
            this.addCmdArgLabel.TabIndex = 6;
            this.addCmdArgLabel.Text = "Command line:";
            // 
            // addCmdArgTB
            // 
            this.addCmdArgTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.addCmdArgTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.addCmdArgTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addCmdArgTB.Location = new System.Drawing.Point(101, 3);
            this.addCmdArgTB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.addCmdArgTB.Name = "addCmdArgTB";
            this.addCmdArgTB.Size = new System.Drawing.Size(383, 23);
            this.addCmdArgTB.TabIndex = 6;
            // 
            // nn3ExeWinLabel
            // 
            this.nn3ExeWinLabel.AutoSize = true;
            this.nn3ExeWinLabel.Location = new System.Drawing.Point(4, 3);
            this.nn3ExeWinLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nn3ExeWinLabel.Name = "nn3ExeWinLabel";
            this.nn3ExeWinLabel.Size = new System.Drawing.Size(213, 15);
            this.nn3ExeWinLabel.TabIndex = 11;
            this.nn3ExeWinLabel.Text = "pelrerel³ executable file for Windows:";
            // 
            // nn3ExeWinButton
            // 
            this.nn3ExeWinButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3ExeWinButton.Location = new System.Drawing.Point(419, 6);
            this.nn3ExeWinButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3ExeWinButton.Name = "nn3ExeWinButton";
            this.nn3ExeWinButton.Size = new System.Drawing.Size(47, 23);
            this.nn3ExeWinButton.TabIndex = 11;
            this.nn3ExeWinButton.Text = "...";
            this.nn3ExeWinButton.UseVisualStyleBackColor = true;
            // 
            // SimulationOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SimulationFLP);
            this.Name = "SimulationOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.SimulationFLP.ResumeLayout(false);
            this.outputFolderGB.ResumeLayout(false);
            this.outputFolder1FLP.ResumeLayout(false);
            this.outputFolder2FLP.ResumeLayout(false);
            this.outputFolder2FLP.PerformLayout();
            this.folderOptionsFLP.ResumeLayout(false);
            this.folderOptionsFLP.PerformLayout();
            this.simOptionsGB.ResumeLayout(false);
            this.simOptionsFLP.ResumeLayout(false);
            this.simOptionsFLP.PerformLayout();
            this.autoSaveTimeFLP.ResumeLayout(false);
            this.autoSaveTimeFLP.PerformLayout();
            this.logFileGB.ResumeLayout(false);
            this.logFileFLP.ResumeLayout(false);
            this.logFileFLP.PerformLayout();
            this.addCmdArgGB.ResumeLayout(false);
            this.addCmdArgFLP.ResumeLayout(false);
            this.addCmdArgFLP.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
