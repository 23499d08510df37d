using System;
using System.Drawing;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// Window of the "cluster info" button: runs the HTCondor query picked (or typed) in the
    /// combo box and shows its output. The tools are run through CondorRoutines.RunExe with the
    /// executables configured in the HTCondor options.
    /// </summary>
    public class ClusterInfoScreen : Form
    {
        public ComboBox systemCommand_Combobox;
        private Button runButton;
        private TextBox outputTextBox;
        private Panel commandPanel;

        /// <summary>
        /// Only builds the window; nothing is run before the user picks a query.
        /// </summary>
        public ClusterInfoScreen()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs the command in the combo box. The first word names the HTCondor tool
        /// (condor_status, condor_q or condor_history), the rest are its arguments.
        /// </summary>
        public void RunSystemCommand()
        {
            string command = this.systemCommand_Combobox.Text.Trim();
            if (command == "")
            {
                return;
            }

            int split = command.IndexOf(' ');
            string tool = (split < 0) ? command : command.Substring(0, split);
            string arguments = (split < 0) ? "" : command.Substring(split + 1).Trim();

            string executable;
            switch (tool.ToLower())
            {
                case "condor_status":
                    executable = Properties.Settings.Default.CondorStatusExecutable;
                    break;
                case "condor_q":
                    executable = Properties.Settings.Default.CondorQueryExecutable;
                    break;
                case "condor_history":
                    executable = Properties.Settings.Default.CondorHistoryExecutable;
                    break;
                default:
                    this.outputTextBox.Text = "Only the HTCondor queries condor_status, condor_q and condor_history can be run here.";
                    return;
            }

            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string output = CondorRoutines.RunExe(executable, arguments);
                this.outputTextBox.Text = "> " + command + Environment.NewLine + Environment.NewLine
                    + output.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
            catch (Exception ex)
            {
                this.outputTextBox.Text = "> " + command + Environment.NewLine + Environment.NewLine
                    + "Could not run " + executable + " (" + ex.Message + ")." + Environment.NewLine
                    + "Please check the HTCondor executables in Tools -> Options for Cloud Computing.";
            }
            finally
            {
                this.Cursor = oldCursor;
            }
        }

        private void SystemCommand_Combobox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The picked item becomes the text only after this event, so it is set here first.
            if (this.systemCommand_Combobox.SelectedItem != null)
            {
                this.systemCommand_Combobox.Text = this.systemCommand_Combobox.SelectedItem.ToString();
            }

            this.RunSystemCommand();
        }

        private void SystemCommand_Combobox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.RunSystemCommand();
            }
        }

        private void RunButton_Click(object sender, EventArgs e)
        {
            this.RunSystemCommand();
        }

        private void InitializeComponent()
        {
            this.commandPanel = new System.Windows.Forms.Panel();
            this.systemCommand_Combobox = new System.Windows.Forms.ComboBox();
            this.runButton = new System.Windows.Forms.Button();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // commandPanel
            // 
            this.commandPanel.Controls.Add(this.systemCommand_Combobox);
            this.commandPanel.Controls.Add(this.runButton);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Padding = new System.Windows.Forms.Padding(4);
            this.commandPanel.Size = new System.Drawing.Size(600, 31);
            // 
            // systemCommand_Combobox
            // 
            this.systemCommand_Combobox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemCommand_Combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.systemCommand_Combobox.Items.AddRange(new object[] {
            "condor_status",
            "condor_status -total",
            "condor_status -long",
            "condor_q",
            "condor_q -global",
            "condor_q -analyze",
            "condor_history",
            "condor_q -version"});
            this.systemCommand_Combobox.Name = "systemCommand_Combobox";
            this.systemCommand_Combobox.TabIndex = 0;
            this.systemCommand_Combobox.SelectionChangeCommitted += new System.EventHandler(this.SystemCommand_Combobox_SelectionChangeCommitted);
            this.systemCommand_Combobox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SystemCommand_Combobox_KeyDown);
            // 
            // runButton
            // 
            this.runButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 1;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.RunButton_Click);
            // 
            // outputTextBox
            // 
            this.outputTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.outputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputTextBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.outputTextBox.TabIndex = 2;
            this.outputTextBox.WordWrap = false;
            // 
            // ClusterInfoScreen
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.outputTextBox);
            this.Controls.Add(this.commandPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ClusterInfoScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Cluster Info";
            this.commandPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
