/*
 * Lists the variables of the file in the current input tab in a grid and writes edited values back
 * into that file. LoadTemplateFile parses the file into a TemplateFile and adds one row per
 * variable shown in the UI, keeping the variable's index in the row's Tag. WriteBackButton_Click
 * copies the Value cells back through those indexes, saves and has the editor reopen the file.
 * Both methods share the parsed template, and a write only goes ahead while it still belongs to
 * the editor's current file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// The "Template" tab: lists the variables of the current input file (the "%name = value !
    /// comment" lines read by TemplateFile, with their DisplayUnit, ListOfValues and RangeOfValues
    /// markers), lets the user change their values and writes them back into the input file.
    /// </summary>
    public class TemplateControl : UserControl
    {
        private MainForm mainForm = null;
        public MainForm MainFormReference
        {
            get { return mainForm; }
            set { mainForm = value; }
        }

        /// <summary>
        /// Parsed file of the last load; null while no readable file is loaded.
        /// </summary>
        private TemplateFile template;

        public TemplateControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the variables from the file of the current input tab. Called after every load
        /// or save in the editor, so it fails quietly: without a readable file the list is empty.
        /// </summary>
        public void LoadTemplateFile()
        {
            // Everything is reset first, so each early return below leaves an empty list with the
            // write button disabled.
            template = null;
            variablesDataGridView.Rows.Clear();
            writeBackButton.Enabled = false;
            InputControl input = mainForm?.getCurrentInputControl();
            string fileName = input?.editorcontrol.FileName ?? "";
            fileNameTextBox.Text = fileName;
            if (fileName == "" || !File.Exists(fileName))
            {
                return;
            }
            try
            {
                // The input type is detected from the file's text before parsing; any read or
                // parse failure ends the load with an empty list.
                template = new TemplateFile(fileName, TheExecutorBase.GetPelrerelVersion(File.ReadAllText(fileName)));
            }
            catch
            {
                template = null;
                return;
            }
            for (int varIndex = 0; varIndex < template.VariableCount; varIndex++)
            {
                if (!template.ShowInUI[varIndex])
                {
                    continue;
                }
                string values = template.DefaultListOfValues[varIndex];
                RangeofVal range = template.DefaultRangeOfValues[varIndex];
                if (range.isdefined)
                {
                    // A list "1; 2" with a range from 0 to 10 step 2 shows "1; 2; from 0 to 10
                    // step 2"; an empty list shows only the range part.
                    values = (values == "" ? "" : values + "; ") + "from " + range.from + " to " + range.to + " step " + range.step;
                }
                int row = variablesDataGridView.Rows.Add(template.Variable[varIndex], template.Value[varIndex], template.Unit[varIndex], values, template.Description[varIndex]);
                // Hidden variables get no row, so row numbers differ from template indexes; the
                // Tag keeps the right index.
                variablesDataGridView.Rows[row].Tag = varIndex;
                if (template.HighlightInUI[varIndex])
                {
                    variablesDataGridView.Rows[row].DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
            writeBackButton.Enabled = template.VariableCount > 0;
        }

        /// <summary>
        /// Writes the values of the list into the input file and reloads it in the editor.
        /// </summary>
        private void WriteBackButton_Click(object sender, EventArgs e)
        {
            InputControl input = mainForm?.getCurrentInputControl();
            // A template read from another file than the editor's current one is not written; the
            // list is reloaded for the current file instead.
            if (template == null || input == null || input.editorcontrol.FileName != template.TemplateFilename)
            {
                LoadTemplateFile();
                return;
            }
            // Commits a cell still being edited so its value is read below.
            variablesDataGridView.EndEdit();
            // Unsaved changes in the editor would be lost by the reload, so they are saved (or the
            // write is cancelled) first; saving reloads this list from the saved file.
            if (input.editorcontrol.Modified)
            {
                MessageBox.Show("The input file has unsaved changes. Please save it first; the variables are then read again from the saved file.", "Write template values", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (DataGridViewRow row in variablesDataGridView.Rows)
            {
                // Convert.ToString gives "" for an empty (null) cell, and the trimmed text
                // replaces the template's value at the index kept in the Tag.
                template.Value[(int)row.Tag] = Convert.ToString(row.Cells["ValueColumn"].Value).Trim();
            }
            try
            {
                // The editor's file watcher is switched off before the save; a failed save shows
                // the message and does not reopen the file in the editor.
                input.editorcontrol.EnableFileSystemWatcher = false;
                template.Save(template.TemplateFilename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cannot write input file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            input.editorcontrol.OpenFileUI(template.TemplateFilename);
        }

        private void ReloadButton_Click(object sender, EventArgs e)
        {
            LoadTemplateFile();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ValueColumn is the only column the user can edit, and WriteBackButton_Click reads its
        /// cells by that name.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.fileLabel = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.reloadButton = new System.Windows.Forms.Button();
            this.writeBackButton = new System.Windows.Forms.Button();
            this.variablesDataGridView = new System.Windows.Forms.DataGridView();
            this.VariableColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValuesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variablesDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.fileLabel);
            this.topPanel.Controls.Add(this.fileNameTextBox);
            this.topPanel.Controls.Add(this.reloadButton);
            this.topPanel.Controls.Add(this.writeBackButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(750, 34);
            this.topPanel.TabIndex = 0;
            // 
            // fileLabel
            // 
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new System.Drawing.Point(7, 10);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(50, 13);
            this.fileLabel.Text = "Input file:";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNameTextBox.Location = new System.Drawing.Point(70, 7);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(420, 20);
            this.fileNameTextBox.TabIndex = 1;
            // 
            // reloadButton
            // 
            this.reloadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reloadButton.Location = new System.Drawing.Point(500, 5);
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.Size = new System.Drawing.Size(70, 24);
            this.reloadButton.TabIndex = 2;
            this.reloadButton.Text = "Reload";
            this.reloadButton.UseVisualStyleBackColor = true;
            this.reloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
            // 
            // writeBackButton
            // 
            this.writeBackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.writeBackButton.Enabled = false;
            this.writeBackButton.Location = new System.Drawing.Point(576, 5);
            this.writeBackButton.Name = "writeBackButton";
            this.writeBackButton.Size = new System.Drawing.Size(166, 24);
            this.writeBackButton.TabIndex = 3;
            this.writeBackButton.Text = "Write values to input file";
            this.writeBackButton.UseVisualStyleBackColor = true;
            this.writeBackButton.Click += new System.EventHandler(this.WriteBackButton_Click);
            // 
            // variablesDataGridView
            // 
            this.variablesDataGridView.AllowUserToAddRows = false;
            this.variablesDataGridView.AllowUserToDeleteRows = false;
            this.variablesDataGridView.AllowUserToResizeRows = false;
            this.variablesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.variablesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VariableColumn,
            this.ValueColumn,
            this.UnitColumn,
            this.ValuesColumn,
            this.DescriptionColumn});
            this.variablesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variablesDataGridView.Location = new System.Drawing.Point(0, 34);
            this.variablesDataGridView.MultiSelect = false;
            this.variablesDataGridView.Name = "variablesDataGridView";
            this.variablesDataGridView.Size = new System.Drawing.Size(750, 416);
            this.variablesDataGridView.TabIndex = 4;
            // 
            // VariableColumn
            // 
            this.VariableColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.VariableColumn.HeaderText = "Variable";
            this.VariableColumn.Name = "VariableColumn";
            this.VariableColumn.ReadOnly = true;
            // 
            // ValueColumn
            // 
            this.ValueColumn.HeaderText = "Value";
            this.ValueColumn.Name = "ValueColumn";
            this.ValueColumn.Width = 120;
            // 
            // UnitColumn
            // 
            this.UnitColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.UnitColumn.HeaderText = "Unit";
            this.UnitColumn.Name = "UnitColumn";
            this.UnitColumn.ReadOnly = true;
            // 
            // ValuesColumn
            // 
            this.ValuesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ValuesColumn.HeaderText = "Allowed values";
            this.ValuesColumn.Name = "ValuesColumn";
            this.ValuesColumn.ReadOnly = true;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DescriptionColumn.HeaderText = "Description";
            this.DescriptionColumn.Name = "DescriptionColumn";
            this.DescriptionColumn.ReadOnly = true;
            // 
            // TemplateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.variablesDataGridView);
            this.Controls.Add(this.topPanel);
            this.Name = "TemplateControl";
            this.Size = new System.Drawing.Size(750, 450);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variablesDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label fileLabel;
        private System.Windows.Forms.TextBox fileNameTextBox;
        private System.Windows.Forms.Button reloadButton;
        private System.Windows.Forms.Button writeBackButton;
        private System.Windows.Forms.DataGridView variablesDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn VariableColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValuesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionColumn;
    }
}
