/*
 * Shows, edits and stores the Linux executable paths for four tools, plus a switch that turns the
 * pelrerel.NEGF path on or off, all kept in Properties.Settings.Default. The constructor copies
 * the stored values into the controls, and SaveUserOptions writes them back only when the dialog
 * closes with OK. The checkbox is the one exception: its handler saves the setting at once. Each
 * "..." button runs the same browse loop on the shared openExeFileDialog and writes the chosen
 * path into its own text box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using evtalio.Options;

namespace evtalio
{
    public partial class ExecutableLinuxOptions : PelrerelOptionsControl
    {
        public ExecutableLinuxOptions()
        {
            // Must come first, because the lines below use the text boxes and the checkbox that it
            // creates.
            InitializeComponent();

            // Sets the same 7x15 font scaling base that InitializeComponent already set.
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;

            // Each text box starts with the stored path, so Cancel leaves the settings as they
            // were.
            this.nn3ExeTB.Text = Properties.Settings.Default.NN3ExeLin;
            this.teltetorExeTB.Text = Properties.Settings.Default.TELTETORExeLin;
            this.nnMsbExeTB.Text = Properties.Settings.Default.NNMsbExeLin;
            this.nnNegfExeTB.Text = Properties.Settings.Default.NegfPPExeLin;

            // Check the relevant checkboxes
            LoadCorrectnnNEGFVersion(Properties.Settings.Default.UsePPVrsnOfNegfExe);
        }

        /// <summary>
        /// Changes only the in-memory Settings.Default and does not call Save(). Any result other
        /// than OK throws away every text-box edit.
        /// </summary>
        public override void SaveUserOptions(DialogResult returnValue)
        {
            if (returnValue == DialogResult.OK)
            {
                // Lin
                Properties.Settings.Default.NNMsbExeLin = this.nnMsbExeTB.Text;
                Properties.Settings.Default.NN3ExeLin = this.nn3ExeTB.Text;
                Properties.Settings.Default.TELTETORExeLin = this.teltetorExeTB.Text;
                Properties.Settings.Default.NegfPPExeLin = this.nnNegfExeTB.Text;
                Properties.Settings.Default.UsePPVrsnOfNegfExe = this.useNegfPPVrsCheckBox.Checked;
            }
        }

        /// <summary>
        /// Restores only the NEGF checkbox and the controls it enables. The four text boxes keep
        /// whatever they show now.
        /// </summary>
        public override void ReloadUserOptions()
        {
            LoadCorrectnnNEGFVersion(Properties.Settings.Default.UsePPVrsnOfNegfExe);
        }

        /// <summary>
        /// Saves to disk straight away, so this choice stays even if the options dialog is later
        /// cancelled.
        /// </summary>
        private void useNegfPPVrsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.UsePPVrsnOfNegfExe = this.useNegfPPVrsCheckBox.Checked;
            Properties.Settings.Default.Save();

            LoadCorrectnnNEGFVersion(Properties.Settings.Default.UsePPVrsnOfNegfExe);
        }

        /// <summary>
        /// Setting Checked to a new value raises CheckedChanged, which saves and calls this method
        /// again. On that second pass the value is unchanged, so no event fires and the recursion
        /// stops. For example, with the box unchecked and true passed in, the handler runs once and
        /// then everything settles.
        /// </summary>
        private void LoadCorrectnnNEGFVersion(bool useNegfPPVrs)
        {
            // Check the relevant checkboxes
            this.useNegfPPVrsCheckBox.Checked = useNegfPPVrs;

            // The NEGF path controls can be used only while the C++ version is selected.
            this.nnNegfExeTB.Enabled = useNegfPPVrs;
            this.nnNegfExeLabel.Enabled = useNegfPPVrs;
            this.nnNegfExeButton.Enabled = useNegfPPVrs;

        }

        private void teltetorExeButton_Click(object sender, EventArgs e)
        {
            openExeFileDialog.Title = "Choose pelrerel++ executable file for Linux";
            // The bare "*" pattern lists files without an extension, as Linux binaries usually
            // are, next to .exe and .bat files.
            openExeFileDialog.Filter = "Executable files|*.exe;*.bat;*|All files|*.*";
            // A malformed path in the text box can throw inside the Path calls. The error is
            // logged and the dialog still opens.
            try
            {
                // The dialog object is shared by all four buttons. If the directory does not
                // exist, InitialDirectory and FileName keep the values from the last browse.
                if (Directory.Exists(Path.GetDirectoryName(this.teltetorExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = Path.GetDirectoryName(this.teltetorExeTB.Text);
                    this.openExeFileDialog.FileName = Path.GetFileName(this.teltetorExeTB.Text);
                }
            }
            catch (Exception ex)
            {
                optionsLogger.Error(ex, "Tried to call teltetorExeButton_Click.openFileDialog1 but failed.");
            }

            // After a rejected file the dialog opens again. Cancel ends the loop and leaves the
            // text box unchanged.
            while (this.openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The match is case-sensitive and looks only at the file name, not the folder. For
                // example, "/opt/evtalio/galralia" passes, while "evtalio.exe" is rejected.
                if (Path.GetFileName(this.openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    MessageBox.Show("Please select the pelrerel++ executable file for Linux" + Environment.NewLine + ", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                else
                {
                    this.teltetorExeTB.Text = this.openExeFileDialog.FileName;
                    break;
                }
            }
        }

        /// <summary>
        /// Same browse-and-reject loop as the pelrerel++ button, aimed at nn3ExeTB.
        /// </summary>
        private void nn3ExeButton_Click(object sender, EventArgs e)
        {
            openExeFileDialog.Title = "Choose pelrerel³ executable file for Linux";
            openExeFileDialog.Filter = "Executable files|*.exe;*.bat;*|All files|*.*";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.nn3ExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = Path.GetDirectoryName(this.nn3ExeTB.Text);
                    this.openExeFileDialog.FileName = Path.GetFileName(this.nn3ExeTB.Text);
                }
            }
            catch (Exception ex)
            {
                optionsLogger.Error(ex, "Tried to call nn3ExeButton_Click -> openExeFileDialog but failed.");
            }

            while (this.openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetFileName(this.openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    MessageBox.Show("Please select the pelrerel³ executable file for Linux" + Environment.NewLine + ", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                else
                {
                    this.nn3ExeTB.Text = this.openExeFileDialog.FileName;
                    break;
                }
            }
        }

        /// <summary>
        /// Same loop for the NEGF path. It can only run while the checkbox has enabled the button.
        /// </summary>
        private void nnNegfExeButton_Click(object sender, EventArgs e)
        {
            openExeFileDialog.Title = "Choose pelrerel.NEGF executable file for Linux";
            openExeFileDialog.Filter = "Executable files|*.exe;*.bat;*|All files|*.*";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.nnNegfExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = Path.GetDirectoryName(this.nnNegfExeTB.Text);
                    this.openExeFileDialog.FileName = Path.GetFileName(this.nnNegfExeTB.Text);
                }
            }
            catch (Exception ex)
            {
                optionsLogger.Error(ex, "Tried to call nnNegfExeButton_Click but failed.");
            }

            while (this.openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetFileName(this.openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    MessageBox.Show("Please select the pelrerel.NEGF executable file for Linux" + Environment.NewLine + ", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                else
                {
                    this.nnNegfExeTB.Text = this.openExeFileDialog.FileName;
                    break;
                }
            }
        }

        /// <summary>
        /// Same loop for the pelrerel.MSB path, writing into nnMsbExeTB.
        /// </summary>
        private void nnMsbExeButton_Click(object sender, EventArgs e)
        {
            openExeFileDialog.Title = "Choose pelrerel.MSB executable file for Linux";
            openExeFileDialog.Filter = "Executable files|*.exe;*.bat;*|All files|*.*";
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(this.nnMsbExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = Path.GetDirectoryName(this.nnMsbExeTB.Text);
                    this.openExeFileDialog.FileName = Path.GetFileName(this.nnMsbExeTB.Text);
                }
            }
            catch (Exception ex)
            {
                optionsLogger.Error(ex, "Tried to call nnMsbExeButton_Click -> openExeFileDialog but failed.");
            }

            while (this.openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetFileName(this.openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    MessageBox.Show("Please select the pelrerel.MSB executable file for Linux" + Environment.NewLine + ", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                else
                {
                    // The path is only shown here. It reaches the settings later, when
                    // SaveUserOptions runs with OK.
                    this.nnMsbExeTB.Text = this.openExeFileDialog.FileName;
                    break;
                }
            }
        }
    }
}
