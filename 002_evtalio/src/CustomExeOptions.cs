/*
 * Shows the custom-executable settings as an options page: the constructor copies values from
 * Properties.Settings.Default into text boxes and radio buttons, and SaveUserOptions writes them
 * back only when the dialog result is OK. The browse buttons open file or folder dialogs, start
 * them at the current path or a fallback folder, and copy the chosen path back into the matching
 * text box. When focus leaves the additional-files folder box, its text is trimmed and a trailing
 * backslash is removed. InitializeComponent builds every control and must run before any of them
 * are touched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using NLog;

using evtalio.Options;

namespace evtalio
{
    /// <summary>
    /// This options containter item provides fields to specify a custom pelrerel executable file and arguments to pass to the program.
    /// </summary>
    
    public class CustomExeOptions : PelrerelOptionsControl
    {
        /// <summary>
        /// Sets all settings to the current settings.
        /// </summary>
        public CustomExeOptions()
            : base()
        {
            // Must come first: the controls assigned below are only created here, and before this
            // call those fields are null.
            InitializeComponent();

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;

            // textbox
            customCommandLineTB.Text = Properties.Settings.Default.CustomAdditionalCommandLine;
            customExeTB.Text = Properties.Settings.Default.CustomExecutable;
            customDatabaseTB.Text = Properties.Settings.Default.DatabaseFile_custom;
            customFilesFolderTB.Text = Properties.Settings.Default.CustomAdditionalFolder;
            customIdentTB.Text = Properties.Settings.Default.IdentifierCustom;
            // Both buttons are set from the one stored bool. WdOutputRB starts checked in
            // InitializeComponent, and unchecking it in code does not check its partner, so the
            // second line is what selects WdExecutableRB when the setting is false.
            WdOutputRB.Checked = Properties.Settings.Default.CustomWorkingDirectoryOutput;
            WdExecutableRB.Checked = !Properties.Settings.Default.CustomWorkingDirectoryOutput;
            htcondorOutTB.Text = Properties.Settings.Default.CustomOutputFolderName;
        }

        /// <summary>
        /// Sets user options to use CustomFolderOptions as specified in this options page. This method is called when OK button in options form was pressed.
        /// </summary>

        // accept changed user options
        public override void SaveUserOptions(DialogResult returnValue)
        {
            // Any other result, such as Cancel, leaves every setting as it was, so edits made on
            // the page are dropped.
            if (returnValue == DialogResult.OK)
            {
                // text boxes
                Properties.Settings.Default.CustomAdditionalCommandLine = customCommandLineTB.Text;
                Properties.Settings.Default.CustomExecutable = customExeTB.Text.Trim();
                Properties.Settings.Default.DatabaseFile_custom = customDatabaseTB.Text.Trim();
                Properties.Settings.Default.CustomAdditionalFolder = customFilesFolderTB.Text;
                Properties.Settings.Default.CustomOutputFolderName = htcondorOutTB.Text.Trim();
                Properties.Settings.Default.IdentifierCustom = customIdentTB.Text.Trim();
                // working directory
                Properties.Settings.Default.CustomWorkingDirectoryOutput = WdOutputRB.Checked;            
            }
        }

        // make sure that string ends without a backslash (and contains no spaces at front and end)
        private void customFilesFolderTB_Leave(object sender, EventArgs e)
        {
            // Example: "  C:\data\  " is trimmed to "C:\data\"; its last character is a backslash,
            // so Path.GetDirectoryName gives "C:\data".
            if (customFilesFolderTB.Text.Trim() != "")  // non-empty string
            {
                customFilesFolderTB.Text = customFilesFolderTB.Text.Trim();
                if (customFilesFolderTB.Text[customFilesFolderTB.Text.Length - 1] == '\\') 
                    customFilesFolderTB.Text = Path.GetDirectoryName(this.customFilesFolderTB.Text);    // remove the last character, make path without ending style.
            }
            else // empty string
            {
                // Text made only of whitespace becomes empty, which skips the last-character
                // check, since that check would fail on an empty string.
                customFilesFolderTB.Text = "";  // trim spaces
            }
        }

        #region File And Folder Browser

        private void customExeButton_Click(object sender, EventArgs e)
        {
            // Files | All files
            openExeFileDialog.Title = "Choose custom executable file";
            openExeFileDialog.Filter = "Executable files|*.exe;*.bat;*|All files|*.*";

            // An unusable path in the text box can make the Path calls throw. The catch only logs
            // the error, so the dialog still opens with whatever start folder and file name it
            // already had.
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.customExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = Path.GetDirectoryName(this.customExeTB.Text);
                    this.openExeFileDialog.FileName = Path.GetFileName(this.customExeTB.Text);
                }
                else
                {
                    // The file name is cleared so that a name left from an earlier browse is not
                    // preselected in the fallback folder.
                    this.openExeFileDialog.FileName = "";
                    this.openExeFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    
                }
            }
            catch (Exception E1)
            {
                optionsLogger.Error(E1, "Tried openFileDialogExecutable_custom but failed.");
            }

            // Cancelling leaves the text box unchanged.
            if (this.openExeFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                this.customExeTB.Text = this.openExeFileDialog.FileName;
            }
        }

        /// <summary>
        /// Picks the start folder in a fixed order: the database file's own folder, then the
        /// executable's folder, then Program Files. Example: if the database box is empty and the
        /// executable box holds "D:\sim\run.exe", the dialog opens in "D:\sim" with no file name.
        /// </summary>
        private void customDatabaseButton_Click(object sender, EventArgs e)
        {
            openMiscFileDialog.Title = "Choose your custom database file";
            openMiscFileDialog.Filter = "All files|*.*";
            // With the dialog's default AddExtension behaviour, ".txt" is added when the user
            // types a name without an extension.
            openMiscFileDialog.DefaultExt = ".txt";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.customDatabaseTB.Text)))
                {
                    this.openMiscFileDialog.InitialDirectory = Path.GetDirectoryName(this.customDatabaseTB.Text);
                    this.openMiscFileDialog.FileName = Path.GetFileName(this.customDatabaseTB.Text);
                }
                else if (Directory.Exists(Path.GetDirectoryName(this.customExeTB.Text)))
                {
                    this.openMiscFileDialog.InitialDirectory = Path.GetDirectoryName(this.customExeTB.Text);
                    this.openMiscFileDialog.FileName = "";
                }
                else
                {
                    this.openMiscFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    this.openMiscFileDialog.FileName = "";
                }
            }
            catch (Exception E1)
            {
                optionsLogger.Error(E1, "Tried CustomDatabaseBrowseButton_Click.openFileDialogExecutable_custom but failed.");
            }

            if (this.openMiscFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                this.customDatabaseTB.Text = this.openMiscFileDialog.FileName;
            }
        }

        /// <summary>
        /// Unlike the file browsers, the first check tests the folder text itself rather than its
        /// parent, because this box holds a folder and not a file.
        /// </summary>
        private void customFilesFolderButton_Click(object sender, EventArgs e)
        {
            miscFolderBrowserDialog.Description = "Set folder which contains necessary files and folders";

            try
            {
                if (Directory.Exists(customFilesFolderTB.Text))
                {
                    this.miscFolderBrowserDialog.SelectedPath = customFilesFolderTB.Text;
                }
                else if (Directory.Exists(Path.GetDirectoryName(this.customExeTB.Text)))
                {
                    this.miscFolderBrowserDialog.SelectedPath = Path.GetDirectoryName(this.customExeTB.Text);
                }
                else
                {
                    this.miscFolderBrowserDialog.SelectedPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
            }
            catch (Exception E1)
            {
                optionsLogger.Error(E1, "Tried folderBrowserDialog_custom but failed.");
            }

            if (this.miscFolderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                this.customFilesFolderTB.Text = this.miscFolderBrowserDialog.SelectedPath;
            }
        }
        #endregion // File And Folder Browser

        #region Crap

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only on an explicit Dispose call, not during
        /// finalization, and then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top-down outer panel that holds the setup group and the arguments group. Each
        /// path row uses a RightToLeft flow, so the browse button comes first and sits at the right
        /// edge, followed by the text box and then the label. SuspendLayout and ResumeLayout wrap
        /// all property changes so that layout runs once at the end. This method also wires the
        /// three browse Click handlers and the folder box's Leave handler.
        /// </summary>
        private void InitializeComponent()
        {
            CustomExeSettFLP = new FlowLayoutPanel();
            customSetupGB = new GroupBox();
            customSetupFLP = new FlowLayoutPanel();
            customExeFLP = new FlowLayoutPanel();
            customExeButton = new Button();
            customExeTB = new TextBox();
            customExeLabel = new Label();
            customDatabaseFLP = new FlowLayoutPanel();
            customDatabaseButton = new Button();
            customDatabaseTB = new TextBox();
            customDatabaseLabel = new Label();
            customFilesFolderFLP = new FlowLayoutPanel();
            customFilesFolderButton = new Button();
            customFilesFolderTB = new TextBox();
            customFilesFolderLabel = new Label();
            cutsomInfoLabel = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            workDirGB = new GroupBox();
            workDirFLP = new FlowLayoutPanel();
            WdExecutableRB = new RadioButton();
            infoOnWorkingDirectoryExe = new Button();
            WdOutputRB = new RadioButton();
            inputIdentGB = new GroupBox();
            inputIdentFLP = new FlowLayoutPanel();
            customIdentTB = new TextBox();
            inputIdentLabel = new Label();
            addArgGB = new GroupBox();
            addArgsFLP = new FlowLayoutPanel();
            htcondorOutTB = new TextBox();
            htcondorOutLabel = new Label();
            customCommandLineTB = new TextBox();
            commLineLabel = new Label();
            nn3ExeWinLabel = new Label();
            nn3ExeWinButton = new Button();
            CustomExeSettFLP.SuspendLayout();
            customSetupGB.SuspendLayout();
            customSetupFLP.SuspendLayout();
            customExeFLP.SuspendLayout();
            customDatabaseFLP.SuspendLayout();
            customFilesFolderFLP.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            workDirGB.SuspendLayout();
            workDirFLP.SuspendLayout();
            inputIdentGB.SuspendLayout();
            inputIdentFLP.SuspendLayout();
            addArgGB.SuspendLayout();
            addArgsFLP.SuspendLayout();
            SuspendLayout();
            //
            // CustomExeSettFLP
            //
            CustomExeSettFLP.AutoScroll = true;
            CustomExeSettFLP.Controls.Add(customSetupGB);
            CustomExeSettFLP.Controls.Add(addArgGB);
            CustomExeSettFLP.Dock = DockStyle.Fill;
            CustomExeSettFLP.FlowDirection = FlowDirection.TopDown;
            CustomExeSettFLP.Location = new Point(0, 0);
            CustomExeSettFLP.Name = "CustomExeSettFLP";
            CustomExeSettFLP.Padding = new Padding(3);
            CustomExeSettFLP.Size = new Size(526, 400);
            CustomExeSettFLP.TabIndex = 0;
            CustomExeSettFLP.WrapContents = false;
            // 
            // customSetupGB
            // 
            customSetupGB.Controls.Add(customSetupFLP);
            customSetupGB.Location = new Point(3, 3);
            customSetupGB.Margin = new Padding(0);
            customSetupGB.Name = "customSetupGB";
            customSetupGB.Size = new Size(522, 298);
            customSetupGB.TabIndex = 18;
            customSetupGB.TabStop = false;
            customSetupGB.Text = "Settings necessary for execution";
            // 
            // customSetupFLP
            // 
            customSetupFLP.Controls.Add(customExeFLP);
            customSetupFLP.Controls.Add(customDatabaseFLP);
            customSetupFLP.Controls.Add(customFilesFolderFLP);
            customSetupFLP.Controls.Add(cutsomInfoLabel);
            customSetupFLP.Controls.Add(flowLayoutPanel1);
            customSetupFLP.Dock = DockStyle.Fill;
            customSetupFLP.FlowDirection = FlowDirection.TopDown;
            customSetupFLP.Location = new Point(3, 19);
            customSetupFLP.Name = "customSetupFLP";
            customSetupFLP.Padding = new Padding(0, 3, 0, 0);
            customSetupFLP.Size = new Size(516, 276);
            customSetupFLP.TabIndex = 16;
            // 
            // customExeFLP
            // 
            customExeFLP.Controls.Add(customExeButton);
            customExeFLP.Controls.Add(customExeTB);
            customExeFLP.Controls.Add(customExeLabel);
            customExeFLP.FlowDirection = FlowDirection.RightToLeft;
            customExeFLP.Location = new Point(0, 3);
            customExeFLP.Margin = new Padding(0);
            customExeFLP.Name = "customExeFLP";
            customExeFLP.Padding = new Padding(0, 3, 0, 0);
            customExeFLP.Size = new Size(508, 36);
            customExeFLP.TabIndex = 14;
            // 
            // customExeButton
            //             
            customExeButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            customExeButton.Location = new Point(457, 6);
            customExeButton.Margin = new Padding(4, 3, 4, 3);
            customExeButton.Name = "customExeButton";
            customExeButton.Size = new Size(47, 23);
            customExeButton.TabIndex = 11;
            customExeButton.Text = "...";
            customExeButton.UseVisualStyleBackColor = true;
            customExeButton.Click += new EventHandler(customExeButton_Click);
            // 
            // customExeTB
            // 
            customExeTB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            customExeTB.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            customExeTB.BorderStyle = BorderStyle.FixedSingle;
            customExeTB.Location = new Point(213, 6);
            customExeTB.Margin = new Padding(4, 3, 4, 3);
            customExeTB.Name = "customExeTB";
            customExeTB.Size = new Size(236, 23);
            customExeTB.TabIndex = 10;
            // 
            // customExeLabel
            // 
            customExeLabel.Anchor = AnchorStyles.Left;
            customExeLabel.AutoSize = true;
            customExeLabel.Location = new Point(78, 10);
            customExeLabel.Margin = new Padding(4, 0, 4, 0);
            customExeLabel.Name = "customExeLabel";
            customExeLabel.Size = new Size(127, 15);
            customExeLabel.TabIndex = 11;
            customExeLabel.Text = "Path to executable file:";
            // 
            // customDatabaseFLP
            // 
            customDatabaseFLP.Controls.Add(customDatabaseButton);
            customDatabaseFLP.Controls.Add(customDatabaseTB);
            customDatabaseFLP.Controls.Add(customDatabaseLabel);
            customDatabaseFLP.FlowDirection = FlowDirection.RightToLeft;
            customDatabaseFLP.Location = new Point(0, 39);
            customDatabaseFLP.Margin = new Padding(0);
            customDatabaseFLP.Name = "customDatabaseFLP";
            customDatabaseFLP.Padding = new Padding(0, 3, 0, 0);
            customDatabaseFLP.Size = new Size(508, 36);
            customDatabaseFLP.TabIndex = 16;
            // 
            // customDatabaseButton
            // 
            customDatabaseButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            customDatabaseButton.Location = new Point(457, 6);
            customDatabaseButton.Margin = new Padding(4, 3, 4, 3);
            customDatabaseButton.Name = "customDatabaseButton";
            customDatabaseButton.Size = new Size(47, 23);
            customDatabaseButton.TabIndex = 11;
            customDatabaseButton.Text = "...";
            customDatabaseButton.UseVisualStyleBackColor = true;
            customDatabaseButton.Click += new EventHandler(customDatabaseButton_Click);
            // 
            // customDatabaseTB
            // 
            customDatabaseTB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            customDatabaseTB.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            customDatabaseTB.BorderStyle = BorderStyle.FixedSingle;
            customDatabaseTB.Location = new Point(213, 6);
            customDatabaseTB.Margin = new Padding(4, 3, 4, 3);
            customDatabaseTB.Name = "customDatabaseTB";
            customDatabaseTB.Size = new Size(236, 23);
            customDatabaseTB.TabIndex = 10;
            // 
            // customDatabaseLabel
            // 
            customDatabaseLabel.Anchor = AnchorStyles.Left;
            customDatabaseLabel.AutoSize = true;
            customDatabaseLabel.Location = new Point(88, 10);
            customDatabaseLabel.Margin = new Padding(4, 0, 4, 0);
            customDatabaseLabel.Name = "customDatabaseLabel";
            customDatabaseLabel.Size = new Size(117, 15);
            customDatabaseLabel.TabIndex = 15;
            customDatabaseLabel.Text = "Path to database file:";
            // 
            // customFilesFolderFLP
            // 
            customFilesFolderFLP.Controls.Add(customFilesFolderButton);
            customFilesFolderFLP.Controls.Add(customFilesFolderTB);
            customFilesFolderFLP.Controls.Add(customFilesFolderLabel);
            customFilesFolderFLP.FlowDirection = FlowDirection.RightToLeft;
            customFilesFolderFLP.Location = new Point(0, 75);
            customFilesFolderFLP.Margin = new Padding(0);
            customFilesFolderFLP.Name = "customFilesFolderFLP";
            customFilesFolderFLP.Padding = new Padding(0, 3, 0, 0);
            customFilesFolderFLP.Size = new Size(508, 36);
            customFilesFolderFLP.TabIndex = 19;
            // 
            // customFilesFolderButton
            // 
            customFilesFolderButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            customFilesFolderButton.Location = new Point(457, 6);
            customFilesFolderButton.Margin = new Padding(4, 3, 4, 3);
            customFilesFolderButton.Name = "customFilesFolderButton";
            customFilesFolderButton.Size = new Size(47, 23);
            customFilesFolderButton.TabIndex = 11;
            customFilesFolderButton.Text = "...";
            customFilesFolderButton.UseVisualStyleBackColor = true;
            customFilesFolderButton.Click += new EventHandler(customFilesFolderButton_Click);
            // 
            // customFilesFolderTB
            // 
            customFilesFolderTB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            customFilesFolderTB.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            customFilesFolderTB.BorderStyle = BorderStyle.FixedSingle;
            customFilesFolderTB.Location = new Point(213, 6);
            customFilesFolderTB.Margin = new Padding(4, 3, 4, 3);
            customFilesFolderTB.Name = "customFilesFolderTB";
            customFilesFolderTB.Size = new Size(236, 23);
            customFilesFolderTB.TabIndex = 10;
            customFilesFolderTB.Leave += new EventHandler(customFilesFolderTB_Leave);
            // 
            // customFilesFolderLabel
            // 
            customFilesFolderLabel.Anchor = AnchorStyles.Left;
            customFilesFolderLabel.AutoSize = true;
            customFilesFolderLabel.Location = new Point(17, 10);
            customFilesFolderLabel.Margin = new Padding(4, 0, 4, 0);
            customFilesFolderLabel.Name = "customFilesFolderLabel";
            customFilesFolderLabel.Size = new Size(188, 15);
            customFilesFolderLabel.TabIndex = 18;
            customFilesFolderLabel.Text = "Path to folder with additional files:";
            // 
            // cutsomInfoLabel
            // 
            cutsomInfoLabel.AutoSize = true;
            cutsomInfoLabel.Location = new Point(3, 114);
            cutsomInfoLabel.Margin = new Padding(3, 3, 0, 7);
            cutsomInfoLabel.Name = "cutsomInfoLabel";
            cutsomInfoLabel.Size = new Size(494, 30);
            cutsomInfoLabel.TabIndex = 20;
            cutsomInfoLabel.Text = "In case of cluster computing, this folder and all subfolders will be copied next to executable. Make sure all relative paths match your required folder structure.";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(workDirGB);
            flowLayoutPanel1.Controls.Add(inputIdentGB);
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new Point(0, 151);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(515, 114);
            flowLayoutPanel1.TabIndex = 58;
            // 
            // workDirGB
            // 
            workDirGB.Controls.Add(workDirFLP);
            flowLayoutPanel1.SetFlowBreak(workDirGB, true);
            workDirGB.Location = new Point(3, 3);
            workDirGB.Name = "workDirGB";
            workDirGB.Size = new Size(240, 100);
            workDirGB.TabIndex = 22;
            workDirGB.TabStop = false;
            workDirGB.Text = "Working directory";
            // 
            // workDirFLP
            // 
            workDirFLP.Controls.Add(WdExecutableRB);
            workDirFLP.Controls.Add(infoOnWorkingDirectoryExe);
            workDirFLP.Controls.Add(WdOutputRB);
            workDirFLP.Dock = DockStyle.Fill;
            workDirFLP.Location = new Point(3, 19);
            workDirFLP.Name = "workDirFLP";
            workDirFLP.Size = new Size(234, 78);
            workDirFLP.TabIndex = 11;
            // 
            // WdExecutableRB
            // 
            WdExecutableRB.Anchor = AnchorStyles.Left;
            WdExecutableRB.AutoSize = true;
            WdExecutableRB.Location = new Point(4, 3);
            WdExecutableRB.Margin = new Padding(4, 3, 1, 3);
            WdExecutableRB.Name = "WdExecutableRB";
            WdExecutableRB.Size = new Size(160, 19);
            WdExecutableRB.TabIndex = 9;
            WdExecutableRB.Text = "Next to executable (local)";
            WdExecutableRB.UseVisualStyleBackColor = true;
            // 
            // infoOnWorkingDirectoryExe
            // 
            infoOnWorkingDirectoryExe.Anchor = AnchorStyles.Left;
            infoOnWorkingDirectoryExe.AutoSize = true;
            infoOnWorkingDirectoryExe.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            infoOnWorkingDirectoryExe.FlatAppearance.BorderSize = 0;
            infoOnWorkingDirectoryExe.FlatStyle = FlatStyle.Flat;
            infoOnWorkingDirectoryExe.Image = Properties.Resources.light_bulb_small;
            infoOnWorkingDirectoryExe.Location = new Point(165, 0);
            infoOnWorkingDirectoryExe.Margin = new Padding(0, 0, 4, 0);
            infoOnWorkingDirectoryExe.Name = "infoOnWorkingDirectoryExe";
            infoOnWorkingDirectoryExe.Size = new Size(26, 26);
            infoOnWorkingDirectoryExe.TabIndex = 10;
            infoOnWorkingDirectoryExe.TextImageRelation = TextImageRelation.ImageAboveText;
            infoOnWorkingDirectoryExe.UseVisualStyleBackColor = true;
            // 
            // WdOutputRB
            // 
            WdOutputRB.Anchor = AnchorStyles.Left;
            WdOutputRB.AutoSize = true;
            WdOutputRB.Checked = true;
            WdOutputRB.Location = new Point(4, 29);
            WdOutputRB.Margin = new Padding(4, 3, 4, 3);
            WdOutputRB.Name = "WdOutputRB";
            WdOutputRB.Size = new Size(193, 19);
            WdOutputRB.TabIndex = 8;
            WdOutputRB.TabStop = true;
            WdOutputRB.Text = "Output folder (local, HTCondor)";
            WdOutputRB.UseVisualStyleBackColor = true;
            // 
            // inputIdentGB
            // 
            inputIdentGB.Controls.Add(inputIdentFLP);
            inputIdentGB.Location = new Point(250, 3);
            inputIdentGB.Margin = new Padding(4, 3, 4, 3);
            inputIdentGB.Name = "inputIdentGB";
            inputIdentGB.Padding = new Padding(4, 3, 4, 3);
            inputIdentGB.Size = new Size(258, 100);
            inputIdentGB.TabIndex = 57;
            inputIdentGB.TabStop = false;
            inputIdentGB.Text = "Keyword to identify input file";
            // 
            // inputIdentFLP
            // 
            inputIdentFLP.Controls.Add(customIdentTB);
            inputIdentFLP.Controls.Add(inputIdentLabel);
            inputIdentFLP.Dock = DockStyle.Fill;
            inputIdentFLP.Location = new Point(4, 19);
            inputIdentFLP.Name = "inputIdentFLP";
            inputIdentFLP.Size = new Size(250, 78);
            inputIdentFLP.TabIndex = 0;
            // 
            // customIdentTB
            // 
            customIdentTB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            customIdentTB.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            customIdentTB.BorderStyle = BorderStyle.FixedSingle;
            customIdentTB.Location = new Point(4, 3);
            customIdentTB.Margin = new Padding(4, 3, 4, 3);
            customIdentTB.Name = "customIdentTB";
            customIdentTB.Size = new Size(235, 23);
            customIdentTB.TabIndex = 7;
            // 
            // inputIdentLabel
            // 
            inputIdentLabel.Anchor = AnchorStyles.Left;
            inputIdentLabel.AutoSize = true;
            inputIdentLabel.Location = new Point(3, 32);
            inputIdentLabel.Margin = new Padding(3, 3, 3, 0);
            inputIdentLabel.Name = "inputIdentLabel";
            inputIdentLabel.Size = new Size(236, 30);
            inputIdentLabel.TabIndex = 9;
            inputIdentLabel.Text = "Used by evtalio to assign the correct executable for the simulation";
            // 
            // addArgGB
            // 
            addArgGB.Controls.Add(addArgsFLP);
            addArgGB.Location = new Point(3, 301);
            addArgGB.Margin = new Padding(0);
            addArgGB.Name = "addArgGB";
            addArgGB.Padding = new Padding(4, 3, 4, 3);
            addArgGB.Size = new Size(522, 91);
            addArgGB.TabIndex = 55;
            addArgGB.TabStop = false;
            addArgGB.Text = "Additional arguments";
            // 
            // addArgsFLP
            // 
            addArgsFLP.Controls.Add(htcondorOutTB);
            addArgsFLP.Controls.Add(htcondorOutLabel);
            addArgsFLP.Controls.Add(customCommandLineTB);
            addArgsFLP.Controls.Add(commLineLabel);
            addArgsFLP.Dock = DockStyle.Fill;
            addArgsFLP.FlowDirection = FlowDirection.RightToLeft;
            addArgsFLP.Location = new Point(4, 19);
            addArgsFLP.Name = "addArgsFLP";
            addArgsFLP.Size = new Size(514, 69);
            addArgsFLP.TabIndex = 13;
            // 
            // htcondorOutTB
            // 
            htcondorOutTB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            htcondorOutTB.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            htcondorOutTB.BorderStyle = BorderStyle.FixedSingle;
            htcondorOutTB.Location = new Point(186, 3);
            htcondorOutTB.Margin = new Padding(4, 3, 4, 3);
            htcondorOutTB.Name = "htcondorOutTB";
            htcondorOutTB.Size = new Size(324, 23);
            htcondorOutTB.TabIndex = 7;
            // 
            // htcondorOutLabel
            // 
            htcondorOutLabel.Anchor = AnchorStyles.Left;
            htcondorOutLabel.AutoSize = true;
            htcondorOutLabel.Location = new Point(19, 7);
            htcondorOutLabel.Name = "htcondorOutLabel";
            htcondorOutLabel.Size = new Size(160, 15);
            htcondorOutLabel.TabIndex = 13;
            htcondorOutLabel.Text = "HTCondor output to transfer:";
            // 
            // customCommandLineTB
            // 
            customCommandLineTB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            customCommandLineTB.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            customCommandLineTB.BorderStyle = BorderStyle.FixedSingle;
            customCommandLineTB.Location = new Point(186, 29);
            customCommandLineTB.Margin = new Padding(4, 0, 4, 0);
            customCommandLineTB.Name = "customCommandLineTB";
            customCommandLineTB.Size = new Size(324, 23);
            customCommandLineTB.TabIndex = 12;
            // 
            // commLineLabel
            // 
            commLineLabel.Anchor = AnchorStyles.Left;
            commLineLabel.AutoSize = true;
            commLineLabel.Location = new Point(64, 33);
            commLineLabel.Margin = new Padding(4, 0, 4, 0);
            commLineLabel.Name = "commLineLabel";
            commLineLabel.Size = new Size(114, 15);
            commLineLabel.TabIndex = 6;
            commLineLabel.Text = "Command line args:";
            // 
            // nn3ExeWinLabel
            // 
            nn3ExeWinLabel.AutoSize = true;
            nn3ExeWinLabel.Location = new Point(4, 3);
            nn3ExeWinLabel.Margin = new Padding(4, 0, 4, 0);
            nn3ExeWinLabel.Name = "nn3ExeWinLabel";
            nn3ExeWinLabel.Size = new Size(213, 15);
            nn3ExeWinLabel.TabIndex = 11;
            nn3ExeWinLabel.Text = "pelrerel³ executable file for Windows:";
            // 
            // nn3ExeWinButton
            // 
            nn3ExeWinButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            nn3ExeWinButton.Location = new Point(419, 6);
            nn3ExeWinButton.Margin = new Padding(4, 3, 4, 3);
            nn3ExeWinButton.Name = "nn3ExeWinButton";
            nn3ExeWinButton.Size = new Size(47, 23);
            nn3ExeWinButton.TabIndex = 11;
            nn3ExeWinButton.Text = "...";
            nn3ExeWinButton.UseVisualStyleBackColor = true;
            // 
            // CustomExeOptions
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(CustomExeSettFLP);
            Name = "CustomExeOptions";
            Size = new Size(526, 400);
            CustomExeSettFLP.ResumeLayout(false);
            customSetupGB.ResumeLayout(false);
            customSetupFLP.ResumeLayout(false);
            customSetupFLP.PerformLayout();
            customExeFLP.ResumeLayout(false);
            customExeFLP.PerformLayout();
            customDatabaseFLP.ResumeLayout(false);
            customDatabaseFLP.PerformLayout();
            customFilesFolderFLP.ResumeLayout(false);
            customFilesFolderFLP.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            workDirGB.ResumeLayout(false);
            workDirFLP.ResumeLayout(false);
            workDirFLP.PerformLayout();
            inputIdentGB.ResumeLayout(false);
            inputIdentFLP.ResumeLayout(false);
            inputIdentFLP.PerformLayout();
            addArgGB.ResumeLayout(false);
            addArgsFLP.ResumeLayout(false);
            addArgsFLP.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region Variables

        private FlowLayoutPanel CustomExeSettFLP;
        private FlowLayoutPanel teltetorLinFLP;
        private TextBox teltetorExeLinTB;
        private Button teltetorExeLinButton;
        private Label teltetorExeLinLabel;
        private Label nn3ExeWinLabel;
        private Button nn3ExeWinButton;
        private GroupBox customSetupGB;
        private FlowLayoutPanel customSetupFLP;
        private Label customExeLabel;
        private FlowLayoutPanel customExeFLP;
        private TextBox customExeTB;
        private Button customExeButton;
        private Label customDatabaseLabel;
        private FlowLayoutPanel customDatabaseFLP;
        private TextBox customDatabaseTB;
        private Button customDatabaseButton;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label customFilesFolderLabel;
        private FlowLayoutPanel customFilesFolderFLP;
        private TextBox customFilesFolderTB;
        private Button customFilesFolderButton;
        private Label cutsomInfoLabel;
        private GroupBox groupBox7;
        private FlowLayoutPanel workDirFLP;
        private Button infoOnWorkingDirectoryExe;
        /// <summary>
        /// These two share workDirFLP as their parent, so checking one in the UI unchecks the
        /// other.
        /// </summary>
        private RadioButton WdExecutableRB;
        private RadioButton WdOutputRB;
        private GroupBox inputIdentGB;
        private TextBox customIdentTB;
        private GroupBox workDirGB;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox addArgGB;
        private TextBox customCommandLineTB;
        private Label commLineLabel;
        private FlowLayoutPanel addArgsFLP;
        private TextBox htcondorOutTB;
        private Label htcondorOutLabel;
        private FlowLayoutPanel inputIdentFLP;
        private Label inputIdentLabel;

        #endregion // Variables
    }
}
