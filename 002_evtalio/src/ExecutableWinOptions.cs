/*
 * Lets the user view and edit the Windows executable paths of several external programs, kept in
 * the application Settings. The constructor copies each stored path into its text box and sets the
 * NEGF checkbox. The browse buttons share openExeFileDialog and put a chosen file into their text
 * box, refusing any file whose name contains "evtalio". SaveUserOptions writes the text boxes back
 * to Settings only when the dialog closes with OK. The NEGF checkbox is the exception: it saves
 * its setting at once, and LoadCorrectnnNEGFVersion enables only the C++ path row or only the
 * classic path row.
 */
using evtalio.Properties;
using System;
using System.IO;
using System.Windows.Forms;

namespace evtalio
{
    public partial class ExecutableWinOptions : Options.PelrerelOptionsControl
    {
        /// <summary>
        /// InitializeComponent has to run first, because the text boxes and the checkbox are null
        /// until it creates them. LoadCorrectnnNEGFVersion runs last. If the stored flag is true,
        /// setting Checked raises CheckedChanged, which writes the same value back and calls
        /// Settings.Default.Save() while the control is still being built.
        /// </summary>
        public ExecutableWinOptions()
        {
            InitializeComponent();

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.nn3ExeTB.Text = Settings.Default.NN3ExeWin;
            this.teltetorExeTB.Text = Settings.Default.TELTETORExeWin;
            this.nnMsbExeTB.Text = Settings.Default.MSBExecutable;
            this.nnNegfExeTB.Text = Settings.Default.NegfPPExeWin;
            this.nnNegfClassicExeTB.Text = Settings.Default.NegfCSharpExeWin;
            LoadCorrectnnNEGFVersion(Settings.Default.UsePPVrsnOfNegfExe);
        }

        /// <summary>
        /// Any result other than OK, such as Cancel, leaves Settings as they were, so edits in the
        /// text boxes are dropped. All six values, the checkbox state included, are copied from the
        /// controls as they are.
        /// </summary>
        public override void SaveUserOptions(DialogResult returnValue)
        {
            if (returnValue == DialogResult.OK)
            {
                evtalio.Properties.Settings.Default.NN3ExeWin = this.nn3ExeTB.Text;
                evtalio.Properties.Settings.Default.TELTETORExeWin = this.teltetorExeTB.Text;
                evtalio.Properties.Settings.Default.MSBExecutable = this.nnMsbExeTB.Text;
                evtalio.Properties.Settings.Default.NegfPPExeWin = this.nnNegfExeTB.Text;
                evtalio.Properties.Settings.Default.NegfCSharpExeWin = this.nnNegfClassicExeTB.Text;
                evtalio.Properties.Settings.Default.UsePPVrsnOfNegfExe = this.useNegfPPVrsCheckBox.Checked;

                // This runs after the Settings assignments, so LoadKeywordFiles sees the new
                // values. It is skipped when getCurrentInputControl returns null.
                var editor = mainFormRef.getCurrentInputControl();
                if (editor is not null)
                    editor.editorcontrol.LoadKeywordFiles();
            }
        }

        /// <summary>
        /// Only the NEGF checkbox and the enabled state of its rows are reset from Settings. Text
        /// already typed into the path boxes stays as it is.
        /// </summary>
        public override void ReloadUserOptions()
        {
            LoadCorrectnnNEGFVersion(Settings.Default.UsePPVrsnOfNegfExe);
        }

        /// <summary>
        /// This setting is stored and saved at once, unlike the paths, which wait for OK in
        /// SaveUserOptions. LoadCorrectnnNEGFVersion then sets Checked to the value it already has,
        /// so CheckedChanged is not raised again and the handler does not recurse.
        /// </summary>
        private void useNegfPPVrsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.UsePPVrsnOfNegfExe = this.useNegfPPVrsCheckBox.Checked;
            Settings.Default.Save();
            LoadCorrectnnNEGFVersion(Settings.Default.UsePPVrsnOfNegfExe);
        }

        /// <summary>
        /// Exactly one of the two NEGF rows (label, text box and button) is enabled. For example,
        /// true enables the C++ row and disables the classic row, and false does the reverse. A
        /// disabled text box keeps its text, and SaveUserOptions still saves it.
        /// </summary>
        private void LoadCorrectnnNEGFVersion(bool useNegfPPVrs)
        {
            this.useNegfPPVrsCheckBox.Checked = useNegfPPVrs;
            this.nnNegfExeTB.Enabled = useNegfPPVrs;
            this.nnNegfClassicExeTB.Enabled = !useNegfPPVrs;
            this.nnNegfExeLabel.Enabled = useNegfPPVrs;
            this.nnNegfExeClassicLabel.Enabled = !useNegfPPVrs;
            this.nnNegfExeButton.Enabled = useNegfPPVrs;
            this.nnNegfClassicExeButton.Enabled = !useNegfPPVrs;
        }

        /// <summary>
        /// openExeFileDialog is shared by every browse button and is never reset. If the current
        /// text has no existing folder, the dialog keeps the title, filter, folder and file name
        /// left by the previous browse; the title and filter are set again here.
        /// </summary>
        private void teltetorExeButton_Click(object sender, EventArgs e)
        {
            this.openExeFileDialog.Title = "Choose pelrerel++ executable file for Windows";
            this.openExeFileDialog.Filter = "Executable files|*.exe;*.bat|All files|*.*";
            try
            {
                // When the folder of the current path exists, the dialog opens in that folder with
                // the file name filled in. An exception while parsing the path is logged, and the
                // dialog still opens.
                if (Directory.Exists(System.IO.Path.GetDirectoryName(this.teltetorExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.teltetorExeTB.Text);
                    this.openExeFileDialog.FileName = System.IO.Path.GetFileName(this.teltetorExeTB.Text);
                }
            }
            catch (Exception exception)
            {
                optionsLogger.Error(exception, "Tried to call teltetorExeButton_Click.openFileDialog1 but failed.");
            }
            // After a refused file the dialog opens again, so the user can choose another file.
            // Cancel ends the loop and leaves the text box unchanged.
            while (openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The check is case-sensitive and looks only at the file name, not the folder. For
                // example, C:\evtalio\teltetor.exe is accepted, while C:\tools\evtalio.exe is refused.
                if (System.IO.Path.GetFileName(openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    System.Windows.Forms.MessageBox.Show("Please select the pelrerel++ executable file for Windows" + System.Environment.NewLine +", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
				
                // The path goes only into the text box. Settings.Default.TELTETORExeWin changes
                // only when SaveUserOptions runs with OK.
                this.teltetorExeTB.Text = openExeFileDialog.FileName;
                return;
            }
        }

        /// <summary>
        /// Works the same way as the pelrerel++ handler, but for nn3ExeTB, which is saved to
        /// NN3ExeWin.
        /// </summary>
        private void nn3ExeButton_Click(object sender, EventArgs e)
        {
            this.openExeFileDialog.Title = "Choose pelrerel³ executable file for Windows";
            this.openExeFileDialog.Filter = "Executable files|*.exe;*.bat|All files|*.*";
            try
            {
                if (Directory.Exists(System.IO.Path.GetDirectoryName(this.nn3ExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.nn3ExeTB.Text);
                    this.openExeFileDialog.FileName = System.IO.Path.GetFileName(this.nn3ExeTB.Text);
                }
            }
            catch (Exception exception)
            {
                optionsLogger.Error(exception, "Tried to call nn3ExeButton_Click -> openExeFileDialog but failed.");
            }
            while (openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                // This is the same case-sensitive check on the file name alone as in the
                // pelrerel++ handler.
                if (System.IO.Path.GetFileName(openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    System.Windows.Forms.MessageBox.Show("Please select the pelrerel³ executable file for Windows" + System.Environment.NewLine +", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                this.nn3ExeTB.Text = openExeFileDialog.FileName;
                return;
            }
        }

        /// <summary>
        /// The button is disabled while the C++ checkbox is checked, so this handler can only be
        /// reached in classic mode. It fills nnNegfClassicExeTB, which is saved to
        /// NegfCSharpExeWin.
        /// </summary>
        private void nnNegfClassicExeButton_Click(object sender, EventArgs e)
        {
            this.openExeFileDialog.Title = "Choose pelrerel.NEGF_classic executable file for Windows";
            this.openExeFileDialog.Filter = "Executable files|*.exe;*.bat|All files|*.*";
            try
            {
                if (Directory.Exists(System.IO.Path.GetDirectoryName(this.nnNegfClassicExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.nnNegfClassicExeTB.Text);
                    this.openExeFileDialog.FileName = System.IO.Path.GetFileName(this.nnNegfClassicExeTB.Text);
                }
            }
            catch (Exception exception)
            {
                optionsLogger.Error(exception, "Tried to call nnNegfClassicExeButton_Click but failed.");
            }
            while (openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.Path.GetFileName(openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    System.Windows.Forms.MessageBox.Show("Please select the pelrerel.NEGF_classic executable file for Windows" + System.Environment.NewLine + ", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                this.nnNegfClassicExeTB.Text = openExeFileDialog.FileName;
                return;
            }
        }

        /// <summary>
        /// Can only be reached while the C++ checkbox is checked. It fills nnNegfExeTB, which is
        /// saved to NegfPPExeWin.
        /// </summary>
        private void nnNegfExeButton_Click(object sender, EventArgs e)
        {
            this.openExeFileDialog.Title = "Choose pelrerel.NEGF executable file for Windows";
            this.openExeFileDialog.Filter = "Executable files|*.exe;*.bat|All files|*.*";
            try
            {
                if (Directory.Exists(System.IO.Path.GetDirectoryName(this.nnNegfExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.nnNegfExeTB.Text);
                    this.openExeFileDialog.FileName = System.IO.Path.GetFileName(this.nnNegfExeTB.Text);
                }
            }
            catch (Exception exception)
            {
                optionsLogger.Error(exception, "Tried to nnNegfExeButton_Click but failed.");
            }
            while (openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.Path.GetFileName(openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    System.Windows.Forms.MessageBox.Show("Please select the pelrerel.NEGF executable file for Windows" + System.Environment.NewLine + ", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                this.nnNegfExeTB.Text = openExeFileDialog.FileName;
                return;
            }
        }

        /// <summary>
        /// Same browse flow for the MSB path. It is saved to MSBExecutable, whose setting name has
        /// no Win suffix, unlike the other paths.
        /// </summary>
        private void nnMsbExeButton_Click(object sender, EventArgs e)
        {
            this.openExeFileDialog.Title = "Choose pelrerel.MSB executable file for Windows";
            this.openExeFileDialog.Filter = "Executable files|*.exe;*.bat|All files|*.*";
            try
            {
                if (Directory.Exists(System.IO.Path.GetDirectoryName(this.nnMsbExeTB.Text)))
                {
                    this.openExeFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.nnMsbExeTB.Text);
                    this.openExeFileDialog.FileName = System.IO.Path.GetFileName(this.nnMsbExeTB.Text);
                }
            }
            catch (Exception exception)
            {
                optionsLogger.Error(exception, "Tried to call nnMsbExeButton_Click -> openExeFileDialog but failed.");
            }
            while (openExeFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.Path.GetFileName(openExeFileDialog.FileName).IndexOf("evtalio") > -1)
                {
                    System.Windows.Forms.MessageBox.Show("Please select the pelrerel.MSB executable file for Windows" + System.Environment.NewLine + ", not evtalio.", "Wrong file selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                this.nnMsbExeTB.Text = openExeFileDialog.FileName;
                // Returns after the first accepted file, so the dialog is not shown again.
                return;
            }
        }
    }
}
