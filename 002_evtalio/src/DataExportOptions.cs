/*
 * Provides an options page where the user sets the executable paths for four external tools: a
 * visualization tool, a text editor, Paraview and a Python or CMD shell. The constructor copies
 * the four stored values from Settings.Default into text boxes. Each "..." button reuses the
 * single openMiscFileDialog to browse for a file and writes the chosen path back into its text
 * box. SaveUserOptions then writes the trimmed text of all four boxes back to Settings.Default,
 * and only when the dialog closes with OK.
 */
using evtalio.Properties;
using System;
using System.IO;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// The options host calls SaveUserOptions on this page with the dialog result, so the edits
    /// made here reach the settings only through that override.
    /// </summary>
    public class DataExportOptions : evtalio.Options.PelrerelOptionsControl
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null, so leaving it unassigned is
        /// harmless there.
        /// </summary>
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel dataExportFLP;
        private System.Windows.Forms.FlowLayoutPanel teltetorLinFLP;
        private System.Windows.Forms.TextBox teltetorExeLinTB;
        private System.Windows.Forms.Button teltetorExeLinButton;
        private System.Windows.Forms.Label teltetorExeLinLabel;
        private System.Windows.Forms.Label nn3ExeWinLabel;
        private System.Windows.Forms.Button nn3ExeWinButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label ExportInfoLabel;
        private System.Windows.Forms.GroupBox VisualToolGroupBox;
        private System.Windows.Forms.Label VisualToolFormatLabel;
        private System.Windows.Forms.Button VisualToolOpenButton;
        private System.Windows.Forms.Label VisualToolPathLabel;
        private System.Windows.Forms.TextBox VisualToolPathTB;
        private System.Windows.Forms.Label VisualToolInfoLabel;
        private System.Windows.Forms.GroupBox TexteditorGroupBox;
        private System.Windows.Forms.Label TexteditorFormatLabel;
        private System.Windows.Forms.Button TexteditorOpenButton;
        private System.Windows.Forms.Label TexteditorPathLabel;
        private System.Windows.Forms.TextBox TexteditorPathTB;
        private System.Windows.Forms.Label TextEditorInfoLabel;
        private System.Windows.Forms.GroupBox ParaviewGroupBox;
        private System.Windows.Forms.Label ParaviewFormatLabel;
        private System.Windows.Forms.Button paraviewOpenButton;
        private System.Windows.Forms.Label ParaviewPathLabel;
        private System.Windows.Forms.TextBox paraviewPathTB;
        private System.Windows.Forms.Label ParaviewInfoLabel;
        private System.Windows.Forms.FlowLayoutPanel paraviewFLP;
        private System.Windows.Forms.FlowLayoutPanel txtEditorFLP;
        private System.Windows.Forms.FlowLayoutPanel visualToolFLP;
        private System.Windows.Forms.GroupBox groupBoxPython;
        private System.Windows.Forms.Button pythonOpenButton;
        private System.Windows.Forms.TextBox pythonExecutableTB;
        private System.Windows.Forms.Label labelPy;
        private System.Windows.Forms.FlowLayoutPanel pythonFLP;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        public DataExportOptions()
        {
            // InitializeComponent must run first, because it creates the text boxes that the lines
            // below write into; reordering would throw a NullReferenceException.
            this.InitializeComponent();
            // These values repeat the ones set at the end of InitializeComponent, so they change
            // nothing on their own.
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            // Settings are loaded as stored, without trimming. Any surrounding spaces are removed
            // only when the page is saved.
            this.paraviewPathTB.Text = Settings.Default.ParaviewPath;
            this.TexteditorPathTB.Text = Settings.Default.TexteditorPath;
            this.VisualToolPathTB.Text = Settings.Default.VisualToolPath;
            this.pythonExecutableTB.Text = Settings.Default.PythonShell;
        }

        /// <inheritdoc />
        public override void SaveUserOptions(DialogResult returnValue)
        {
            // Any result other than OK, such as Cancel, leaves every setting untouched and
            // silently discards the text box edits.
            if (returnValue == System.Windows.Forms.DialogResult.OK)
            {
                // Trimming strips stray whitespace typed or pasted around a path, so "
                // C:\Tools\pv.exe " is stored as "C:\Tools\pv.exe".
                Settings.Default.ParaviewPath = this.paraviewPathTB.Text.Trim(); 
                Settings.Default.TexteditorPath = this.TexteditorPathTB.Text.Trim();
                Settings.Default.VisualToolPath = this.VisualToolPathTB.Text.Trim(); 
                Settings.Default.PythonShell = this.pythonExecutableTB.Text.Trim(); ;
            }
        }

        /// <summary>
        /// The four browse handlers share one dialog, so each sets DefaultExt, Filter and Title on
        /// every click; otherwise the previous button's title and filter would still show.
        /// </summary>
        private void VisualToolOpenButton_Click(object sender, EventArgs e)
        {
            this.openMiscFileDialog.DefaultExt = ".exe";
            this.openMiscFileDialog.Filter = "Executable files|*.exe|All files|*.*";
            this.openMiscFileDialog.Title = "Choose executable file of your preferred visualization tool";

            // A malformed path in the text box can make the Path calls throw. The catch only logs
            // it, and the dialog then opens with whatever InitialDirectory and FileName it kept
            // from its last use.
            try
            {
                // For example, with "C:\Tools\viz\app.exe" in the box and C:\Tools\viz present,
                // the dialog opens in that folder with "app.exe" preselected. If the folder is
                // missing, it starts in Program Files with no file name.
                if (Directory.Exists(Path.GetDirectoryName(this.VisualToolPathTB.Text)))
                {
                    this.openMiscFileDialog.InitialDirectory = Path.GetDirectoryName(this.VisualToolPathTB.Text);
                    this.openMiscFileDialog.FileName = Path.GetFileName(this.VisualToolPathTB.Text);
                }
                else
                {
                    this.openMiscFileDialog.FileName = "";
                    this.openMiscFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
                }
            }
            catch (Exception ev)
            {
                optionsLogger.Error(ev, "Tried VisualToolOpenButton_Click but failed.");
            }
            // If the user cancels, the text box keeps its old value and nothing is written to
            // Settings until SaveUserOptions runs.
            if (this.openMiscFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            this.VisualToolPathTB.Text = this.openMiscFileDialog.FileName;
        }

        /// <summary>
        /// Follows the same steps as VisualToolOpenButton_Click, but for the text editor box.
        /// </summary>
        private void TexteditorOpenButton_Click(object sender, EventArgs e)
        {
            this.openMiscFileDialog.DefaultExt = ".exe";
            this.openMiscFileDialog.Filter = "Executable files|*.exe|All files|*.*";
            this.openMiscFileDialog.Title = "Choose executable file of your preferred text editor";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.TexteditorPathTB.Text)))
                {
                    this.openMiscFileDialog.InitialDirectory = Path.GetDirectoryName(this.TexteditorPathTB.Text);
                    this.openMiscFileDialog.FileName = Path.GetFileName(this.TexteditorPathTB.Text);
                }
                else
                {
                    this.openMiscFileDialog.FileName = "";
                    this.openMiscFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
                }
            }
            catch (Exception ev)
            {
                optionsLogger.Error(ev, "Tried TexteditorOpenButton_Click but failed.");
            }
            if (this.openMiscFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            this.TexteditorPathTB.Text = this.openMiscFileDialog.FileName;
        }

        /// <summary>
        /// Follows the same steps as VisualToolOpenButton_Click, but for the Paraview box.
        /// </summary>
        private void paraviewOpenButton_Click(object sender, System.EventArgs e)
        {
            this.openMiscFileDialog.DefaultExt = ".exe";
            this.openMiscFileDialog.Filter = "Executable files|*.exe|All files|*.*";
            this.openMiscFileDialog.Title = "Choose paraview executable file";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.paraviewPathTB.Text)))
                {
                    this.openMiscFileDialog.InitialDirectory = Path.GetDirectoryName(this.paraviewPathTB.Text);
                    this.openMiscFileDialog.FileName = Path.GetFileName(this.paraviewPathTB.Text);
                }
                else
                {
                    this.openMiscFileDialog.FileName = "";
                    this.openMiscFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
                }
            }
            catch (Exception ev)
            {
                optionsLogger.Error(ev, "Tried to call paraviewOpenButton_Click but failed.");
            }
            if (this.openMiscFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            this.paraviewPathTB.Text = this.openMiscFileDialog.FileName;
           }

        /// <summary>
        /// Works like the other browse handlers but adds a name check: unlike them, a chosen file
        /// can be refused and the dialog reopened.
        /// </summary>
        private void pythonOpenButton_Click(object sender, System.EventArgs e)
        {
            this.openMiscFileDialog.DefaultExt = ".exe";
            this.openMiscFileDialog.Filter = "Executable files|*.exe|All files|*.*";
            this.openMiscFileDialog.Title = "Choose Python or CMD executable file";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.pythonExecutableTB.Text)))
                {
                    this.openMiscFileDialog.InitialDirectory = Path.GetDirectoryName(this.pythonExecutableTB.Text);
                    this.openMiscFileDialog.FileName = Path.GetFileName(this.pythonExecutableTB.Text);
                }
                else
                {
                    this.openMiscFileDialog.FileName = "";
                    this.openMiscFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
                }
            }
            catch (Exception ev)
            {
                optionsLogger.Error(ev, "Tried to ButtonPython_Click.openFileDialog1 but failed.");
            }

            // The dialog keeps reopening until the user either picks an accepted file name or
            // cancels. Cancelling in any round returns without touching the text box.
            while(true)
            {
                if (this.openMiscFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                // Only the file name is checked, not the folder. Any name containing "evtalio" is
                // refused, and the match is case-sensitive, so "Evtalio.exe" is not caught.
                if (Path.GetFileName(this.openMiscFileDialog.FileName).IndexOf("evtalio") > -1) // wrong file was selected
                {
                    // After the user dismisses this message, the loop shows the file dialog again.
                    MessageBox.Show("Please select the Python executable" + Environment.NewLine+ "file, not evtalio." , "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    break;
            }
            // This line is reached only through the break, so the text box never receives a
            // refused file name.
            this.pythonExecutableTB.Text = this.openMiscFileDialog.FileName;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called from Dispose() and false from a finalizer. Managed
            // components are released only in the first case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is called in both cases so it can release its own resources.
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.dataExportFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.ExportInfoLabel = new System.Windows.Forms.Label();
            this.VisualToolGroupBox = new System.Windows.Forms.GroupBox();
            this.visualToolFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.VisualToolInfoLabel = new System.Windows.Forms.Label();
            this.VisualToolFormatLabel = new System.Windows.Forms.Label();
            this.VisualToolPathLabel = new System.Windows.Forms.Label();
            this.VisualToolPathTB = new System.Windows.Forms.TextBox();
            this.VisualToolOpenButton = new System.Windows.Forms.Button();
            this.TexteditorGroupBox = new System.Windows.Forms.GroupBox();
            this.txtEditorFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.TextEditorInfoLabel = new System.Windows.Forms.Label();
            this.TexteditorFormatLabel = new System.Windows.Forms.Label();
            this.TexteditorPathLabel = new System.Windows.Forms.Label();
            this.TexteditorPathTB = new System.Windows.Forms.TextBox();
            this.TexteditorOpenButton = new System.Windows.Forms.Button();
            this.ParaviewGroupBox = new System.Windows.Forms.GroupBox();
            this.paraviewFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.ParaviewInfoLabel = new System.Windows.Forms.Label();
            this.ParaviewFormatLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ParaviewPathLabel = new System.Windows.Forms.Label();
            this.paraviewPathTB = new System.Windows.Forms.TextBox();
            this.paraviewOpenButton = new System.Windows.Forms.Button();
            this.groupBoxPython = new System.Windows.Forms.GroupBox();
            this.pythonFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPy = new System.Windows.Forms.Label();
            this.pythonExecutableTB = new System.Windows.Forms.TextBox();
            this.pythonOpenButton = new System.Windows.Forms.Button();
            this.nn3ExeWinLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinButton = new System.Windows.Forms.Button();
            this.dataExportFLP.SuspendLayout();
            this.VisualToolGroupBox.SuspendLayout();
            this.visualToolFLP.SuspendLayout();
            this.TexteditorGroupBox.SuspendLayout();
            this.txtEditorFLP.SuspendLayout();
            this.ParaviewGroupBox.SuspendLayout();
            this.paraviewFLP.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxPython.SuspendLayout();
            this.pythonFLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataExportFLP
            // 
            this.dataExportFLP.AutoScroll = true;
            this.dataExportFLP.Controls.Add(this.ExportInfoLabel);
            this.dataExportFLP.Controls.Add(this.VisualToolGroupBox);
            this.dataExportFLP.Controls.Add(this.TexteditorGroupBox);
            this.dataExportFLP.Controls.Add(this.ParaviewGroupBox);
            this.dataExportFLP.Controls.Add(this.groupBoxPython);
            this.dataExportFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataExportFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.dataExportFLP.Location = new System.Drawing.Point(0, 0);
            this.dataExportFLP.Name = "dataExportFLP";
            this.dataExportFLP.Padding = new System.Windows.Forms.Padding(3);
            this.dataExportFLP.Size = new System.Drawing.Size(526, 400);
            this.dataExportFLP.TabIndex = 0;
            this.dataExportFLP.WrapContents = false;
            // 
            // ExportInfoLabel
            // 
            this.ExportInfoLabel.AutoSize = true;
            this.ExportInfoLabel.Location = new System.Drawing.Point(7, 7);
            this.ExportInfoLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ExportInfoLabel.Name = "ExportInfoLabel";
            this.ExportInfoLabel.Size = new System.Drawing.Size(428, 15);
            this.ExportInfoLabel.TabIndex = 53;
            this.ExportInfoLabel.Text = "To export and open files directly from output tab, you can specify software here" +
    ".";
            // 
            // VisualToolGroupBox
            // 
            this.VisualToolGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.VisualToolGroupBox.Controls.Add(this.visualToolFLP);
            this.VisualToolGroupBox.Location = new System.Drawing.Point(3, 29);
            this.VisualToolGroupBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.VisualToolGroupBox.Name = "VisualToolGroupBox";
            this.VisualToolGroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.VisualToolGroupBox.Size = new System.Drawing.Size(522, 90);
            this.VisualToolGroupBox.TabIndex = 51;
            this.VisualToolGroupBox.TabStop = false;
            this.VisualToolGroupBox.Text = "Visualization Tool - custom";
            // 
            // visualToolFLP
            // 
            this.visualToolFLP.Controls.Add(this.VisualToolInfoLabel);
            this.visualToolFLP.Controls.Add(this.VisualToolFormatLabel);
            this.visualToolFLP.Controls.Add(this.VisualToolPathLabel);
            this.visualToolFLP.Controls.Add(this.VisualToolPathTB);
            this.visualToolFLP.Controls.Add(this.VisualToolOpenButton);
            this.visualToolFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visualToolFLP.Location = new System.Drawing.Point(4, 19);
            this.visualToolFLP.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.visualToolFLP.Name = "visualToolFLP";
            this.visualToolFLP.Size = new System.Drawing.Size(514, 68);
            this.visualToolFLP.TabIndex = 10;
            // 
            // VisualToolInfoLabel
            // 
            this.VisualToolInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.VisualToolInfoLabel.AutoSize = true;
            this.VisualToolInfoLabel.Location = new System.Drawing.Point(4, 4);
            this.VisualToolInfoLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.VisualToolInfoLabel.Name = "VisualToolInfoLabel";
            this.VisualToolInfoLabel.Size = new System.Drawing.Size(215, 15);
            this.VisualToolInfoLabel.TabIndex = 3;
            this.VisualToolInfoLabel.Text = "Specify your favorite Visualization Tool. ";
            // 
            // VisualToolFormatLabel
            // 
            this.VisualToolFormatLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.VisualToolFormatLabel.AutoSize = true;
            this.visualToolFLP.SetFlowBreak(this.VisualToolFormatLabel, true);
            this.VisualToolFormatLabel.Location = new System.Drawing.Point(227, 4);
            this.VisualToolFormatLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.VisualToolFormatLabel.Name = "VisualToolFormatLabel";
            this.VisualToolFormatLabel.Size = new System.Drawing.Size(73, 15);
            this.VisualToolFormatLabel.TabIndex = 9;
            this.VisualToolFormatLabel.Text = "(All formats)";
            // 
            // VisualToolPathLabel
            // 
            this.VisualToolPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.VisualToolPathLabel.AutoSize = true;
            this.VisualToolPathLabel.Location = new System.Drawing.Point(4, 31);
            this.VisualToolPathLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.VisualToolPathLabel.Name = "VisualToolPathLabel";
            this.VisualToolPathLabel.Size = new System.Drawing.Size(95, 15);
            this.VisualToolPathLabel.TabIndex = 7;
            this.VisualToolPathLabel.Text = "Installation path:";
            // 
            // VisualToolPathTB
            // 
            this.VisualToolPathTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.VisualToolPathTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.VisualToolPathTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VisualToolPathTB.Location = new System.Drawing.Point(107, 27);
            this.VisualToolPathTB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.VisualToolPathTB.Name = "VisualToolPathTB";
            this.VisualToolPathTB.Size = new System.Drawing.Size(325, 23);
            this.VisualToolPathTB.TabIndex = 6;
            // 
            // VisualToolOpenButton
            // 
            this.VisualToolOpenButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.VisualToolOpenButton.Location = new System.Drawing.Point(440, 27);
            this.VisualToolOpenButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.VisualToolOpenButton.Name = "VisualToolOpenButton";
            this.VisualToolOpenButton.Size = new System.Drawing.Size(47, 23);
            this.VisualToolOpenButton.TabIndex = 8;
            this.VisualToolOpenButton.Text = "...";
            this.VisualToolOpenButton.UseVisualStyleBackColor = true;
            this.VisualToolOpenButton.Click += new System.EventHandler(this.VisualToolOpenButton_Click);
            // 
            // TexteditorGroupBox
            // 
            this.TexteditorGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TexteditorGroupBox.Controls.Add(this.txtEditorFLP);
            this.TexteditorGroupBox.Location = new System.Drawing.Point(3, 125);
            this.TexteditorGroupBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.TexteditorGroupBox.Name = "TexteditorGroupBox";
            this.TexteditorGroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TexteditorGroupBox.Size = new System.Drawing.Size(522, 90);
            this.TexteditorGroupBox.TabIndex = 52;
            this.TexteditorGroupBox.TabStop = false;
            this.TexteditorGroupBox.Text = "Text Editor - custom";
            // 
            // txtEditorFLP
            // 
            this.txtEditorFLP.Controls.Add(this.TextEditorInfoLabel);
            this.txtEditorFLP.Controls.Add(this.TexteditorFormatLabel);
            this.txtEditorFLP.Controls.Add(this.TexteditorPathLabel);
            this.txtEditorFLP.Controls.Add(this.TexteditorPathTB);
            this.txtEditorFLP.Controls.Add(this.TexteditorOpenButton);
            this.txtEditorFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEditorFLP.Location = new System.Drawing.Point(4, 19);
            this.txtEditorFLP.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txtEditorFLP.Name = "txtEditorFLP";
            this.txtEditorFLP.Size = new System.Drawing.Size(514, 68);
            this.txtEditorFLP.TabIndex = 10;
            // 
            // TextEditorInfoLabel
            // 
            this.TextEditorInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TextEditorInfoLabel.AutoSize = true;
            this.TextEditorInfoLabel.Location = new System.Drawing.Point(4, 4);
            this.TextEditorInfoLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TextEditorInfoLabel.Name = "TextEditorInfoLabel";
            this.TextEditorInfoLabel.Size = new System.Drawing.Size(179, 15);
            this.TextEditorInfoLabel.TabIndex = 3;
            this.TextEditorInfoLabel.Text = "Specify your favorite Text Editor. ";
            // 
            // TexteditorFormatLabel
            // 
            this.TexteditorFormatLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TexteditorFormatLabel.AutoSize = true;
            this.txtEditorFLP.SetFlowBreak(this.TexteditorFormatLabel, true);
            this.TexteditorFormatLabel.Location = new System.Drawing.Point(191, 4);
            this.TexteditorFormatLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TexteditorFormatLabel.Name = "TexteditorFormatLabel";
            this.TexteditorFormatLabel.Size = new System.Drawing.Size(73, 15);
            this.TexteditorFormatLabel.TabIndex = 9;
            this.TexteditorFormatLabel.Text = "(All formats)";
            // 
            // TexteditorPathLabel
            // 
            this.TexteditorPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TexteditorPathLabel.AutoSize = true;
            this.TexteditorPathLabel.Location = new System.Drawing.Point(4, 31);
            this.TexteditorPathLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TexteditorPathLabel.Name = "TexteditorPathLabel";
            this.TexteditorPathLabel.Size = new System.Drawing.Size(95, 15);
            this.TexteditorPathLabel.TabIndex = 7;
            this.TexteditorPathLabel.Text = "Installation path:";
            // 
            // TexteditorPathTB
            // 
            this.TexteditorPathTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TexteditorPathTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.TexteditorPathTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TexteditorPathTB.Location = new System.Drawing.Point(107, 27);
            this.TexteditorPathTB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TexteditorPathTB.Name = "TexteditorPathTB";
            this.TexteditorPathTB.Size = new System.Drawing.Size(325, 23);
            this.TexteditorPathTB.TabIndex = 6;
            // 
            // TexteditorOpenButton
            // 
            this.TexteditorOpenButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TexteditorOpenButton.Location = new System.Drawing.Point(440, 27);
            this.TexteditorOpenButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TexteditorOpenButton.Name = "TexteditorOpenButton";
            this.TexteditorOpenButton.Size = new System.Drawing.Size(47, 23);
            this.TexteditorOpenButton.TabIndex = 8;
            this.TexteditorOpenButton.Text = "...";
            this.TexteditorOpenButton.UseVisualStyleBackColor = true;
            this.TexteditorOpenButton.Click += new System.EventHandler(this.TexteditorOpenButton_Click);
            // 
            // ParaviewGroupBox
            // 
            this.ParaviewGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ParaviewGroupBox.Controls.Add(this.paraviewFLP);
            this.ParaviewGroupBox.Location = new System.Drawing.Point(3, 221);
            this.ParaviewGroupBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ParaviewGroupBox.Name = "ParaviewGroupBox";
            this.ParaviewGroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ParaviewGroupBox.Size = new System.Drawing.Size(522, 90);
            this.ParaviewGroupBox.TabIndex = 50;
            this.ParaviewGroupBox.TabStop = false;
            this.ParaviewGroupBox.Text = "Paraview";
            // 
            // paraviewFLP
            // 
            this.paraviewFLP.Controls.Add(this.ParaviewInfoLabel);
            this.paraviewFLP.Controls.Add(this.ParaviewFormatLabel);
            this.paraviewFLP.Controls.Add(this.flowLayoutPanel1);
            this.paraviewFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paraviewFLP.Location = new System.Drawing.Point(4, 19);
            this.paraviewFLP.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.paraviewFLP.Name = "paraviewFLP";
            this.paraviewFLP.Size = new System.Drawing.Size(514, 68);
            this.paraviewFLP.TabIndex = 10;
            // 
            // ParaviewInfoLabel
            // 
            this.ParaviewInfoLabel.AutoSize = true;
            this.ParaviewInfoLabel.Location = new System.Drawing.Point(4, 4);
            this.ParaviewInfoLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ParaviewInfoLabel.Name = "ParaviewInfoLabel";
            this.ParaviewInfoLabel.Size = new System.Drawing.Size(353, 15);
            this.ParaviewInfoLabel.TabIndex = 3;
            this.ParaviewInfoLabel.Text = "Result files of 2D and 3D simulations can be exported to Paraview.";
            // 
            // ParaviewFormatLabel
            // 
            this.ParaviewFormatLabel.AutoSize = true;
            this.ParaviewFormatLabel.Location = new System.Drawing.Point(365, 4);
            this.ParaviewFormatLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ParaviewFormatLabel.Name = "ParaviewFormatLabel";
            this.ParaviewFormatLabel.Size = new System.Drawing.Size(104, 15);
            this.ParaviewFormatLabel.TabIndex = 9;
            this.ParaviewFormatLabel.Text = "(Only *.vtr format)";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.ParaviewPathLabel);
            this.flowLayoutPanel1.Controls.Add(this.paraviewPathTB);
            this.flowLayoutPanel1.Controls.Add(this.paraviewOpenButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 26);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(491, 23);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // ParaviewPathLabel
            // 
            this.ParaviewPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ParaviewPathLabel.AutoSize = true;
            this.ParaviewPathLabel.Location = new System.Drawing.Point(4, 4);
            this.ParaviewPathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ParaviewPathLabel.Name = "ParaviewPathLabel";
            this.ParaviewPathLabel.Size = new System.Drawing.Size(95, 15);
            this.ParaviewPathLabel.TabIndex = 7;
            this.ParaviewPathLabel.Text = "Installation path:";
            // 
            // paraviewPathTB
            // 
            this.paraviewPathTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.paraviewPathTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.paraviewPathTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paraviewPathTB.Location = new System.Drawing.Point(107, 0);
            this.paraviewPathTB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.paraviewPathTB.Name = "paraviewPathTB";
            this.paraviewPathTB.Size = new System.Drawing.Size(325, 23);
            this.paraviewPathTB.TabIndex = 6;
            // 
            // paraviewOpenButton
            // 
            this.paraviewOpenButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.paraviewOpenButton.Location = new System.Drawing.Point(440, 0);
            this.paraviewOpenButton.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.paraviewOpenButton.Name = "paraviewOpenButton";
            this.paraviewOpenButton.Size = new System.Drawing.Size(47, 23);
            this.paraviewOpenButton.TabIndex = 8;
            this.paraviewOpenButton.Text = "...";
            this.paraviewOpenButton.UseVisualStyleBackColor = true;
            this.paraviewOpenButton.Click += new System.EventHandler(this.paraviewOpenButton_Click);
            // 
            // groupBoxPython
            // 
            this.groupBoxPython.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupBoxPython.Controls.Add(this.pythonFLP);
            this.groupBoxPython.Location = new System.Drawing.Point(3, 317);
            this.groupBoxPython.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.groupBoxPython.Name = "groupBoxPython";
            this.groupBoxPython.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxPython.Size = new System.Drawing.Size(522, 75);
            this.groupBoxPython.TabIndex = 54;
            this.groupBoxPython.TabStop = false;
            this.groupBoxPython.Text = "Postprocessing via Python scripts";
            // 
            // pythonFLP
            // 
            this.pythonFLP.Controls.Add(this.labelPy);
            this.pythonFLP.Controls.Add(this.pythonExecutableTB);
            this.pythonFLP.Controls.Add(this.pythonOpenButton);
            this.pythonFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pythonFLP.Location = new System.Drawing.Point(4, 19);
            this.pythonFLP.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pythonFLP.Name = "pythonFLP";
            this.pythonFLP.Size = new System.Drawing.Size(514, 53);
            this.pythonFLP.TabIndex = 8;
            // 
            // labelPy
            // 
            this.labelPy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPy.AutoSize = true;
            this.labelPy.Location = new System.Drawing.Point(4, 8);
            this.labelPy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelPy.Name = "labelPy";
            this.labelPy.Size = new System.Drawing.Size(97, 15);
            this.labelPy.TabIndex = 6;
            this.labelPy.Text = "CMD executable:";
            // 
            // pythonExecutableTB
            // 
            this.pythonExecutableTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pythonExecutableTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.pythonExecutableTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pythonExecutableTB.Location = new System.Drawing.Point(107, 4);
            this.pythonExecutableTB.Margin = new System.Windows.Forms.Padding(2, 4, 4, 4);
            this.pythonExecutableTB.Name = "pythonExecutableTB";
            this.pythonExecutableTB.Size = new System.Drawing.Size(325, 23);
            this.pythonExecutableTB.TabIndex = 7;
            // 
            // pythonOpenButton
            // 
            this.pythonOpenButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pythonOpenButton.Location = new System.Drawing.Point(440, 4);
            this.pythonOpenButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pythonOpenButton.Name = "pythonOpenButton";
            this.pythonOpenButton.Size = new System.Drawing.Size(47, 23);
            this.pythonOpenButton.TabIndex = 2;
            this.pythonOpenButton.Text = "...";
            this.pythonOpenButton.UseVisualStyleBackColor = true;
            this.pythonOpenButton.Click += new System.EventHandler(this.pythonOpenButton_Click);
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
            this.nn3ExeWinButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3ExeWinButton.Location = new System.Drawing.Point(419, 6);
            this.nn3ExeWinButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3ExeWinButton.Name = "nn3ExeWinButton";
            this.nn3ExeWinButton.Size = new System.Drawing.Size(47, 23);
            this.nn3ExeWinButton.TabIndex = 11;
            this.nn3ExeWinButton.Text = "...";
            this.nn3ExeWinButton.UseVisualStyleBackColor = true;
            // 
            // DataExportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataExportFLP);
            this.Name = "DataExportOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.dataExportFLP.ResumeLayout(false);
            this.dataExportFLP.PerformLayout();
            this.VisualToolGroupBox.ResumeLayout(false);
            this.visualToolFLP.ResumeLayout(false);
            this.visualToolFLP.PerformLayout();
            this.TexteditorGroupBox.ResumeLayout(false);
            this.txtEditorFLP.ResumeLayout(false);
            this.txtEditorFLP.PerformLayout();
            this.ParaviewGroupBox.ResumeLayout(false);
            this.paraviewFLP.ResumeLayout(false);
            this.paraviewFLP.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.groupBoxPython.ResumeLayout(false);
            this.pythonFLP.ResumeLayout(false);
            this.pythonFLP.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
