/*
 * Handles the editor-related menu commands of the main window, all working on the active input tab
 * or on settings. A settings switch picks which pair of NEGF executable and database paths becomes
 * the default. Other commands swap conditional specifiers or open the keyword tree in the current
 * editor. The template command runs a dialog, then finds the executable's folder and its examples
 * templates folder, builds a file name, and adds a new input tab. It then asks where to save the
 * copy, copies the template there and opens it in that tab.
 */
using evtalio.Properties;
using System;

using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace evtalio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// sets the hardcoded default for the nn.NEGF executables and the database file, depending on which version of 
        /// nn.NEGF to use (pp or C#; choice via settings)
        /// </summary>
        void SetDefaultnnNegfVersion()
        {
            // The flag picks which pair of settings is copied into the two default fields, and the
            // early return means the C# pair is only applied when the flag is false. The template
            // command below reads NegfDefaultExe for the pelrerel.NEGF case, so its result follows
            // this choice.
            if (Properties.Settings.Default.UsePPVrsnOfNegfExe)
            {
                Properties.Settings.Default.DatabaseFile_NEGFdefault = Properties.Settings.Default.DatabaseFile_NEGFpp;
                Properties.Settings.Default.NegfDefaultExe = Properties.Settings.Default.NegfPPExeWin;
                return;
            }
            
            Properties.Settings.Default.DatabaseFile_NEGFdefault = Properties.Settings.Default.DatabaseFile_NEGFCSharp;
            Properties.Settings.Default.NegfDefaultExe = Properties.Settings.Default.NegfCSharpExeWin;
        }

        void ReplaceCondSpecifierMainMenu_Click(object sender, System.EventArgs e)
        {
            // When no input tab is active this is null and the command does nothing.
            InputControl input = getCurrentInputControl();

            if (input != null)
            {
                // ContainsCondCh is compared only against "WHEN" and "IF"; any other value skips
                // the replacement but still falls through to the highlighting call.
                if (input.editorcontrol.ContainsCondCh == "WHEN")
                {
                    input.editorcontrol.ReplaceConditionalSpecifier("!WHEN", "#IF");     //sets when "WHEN" is contained in selection
                }
                else if (input.editorcontrol.ContainsCondCh == "IF")
                {
                    input.editorcontrol.ReplaceConditionalSpecifier("#IF", "!WHEN");     //sets when "IF" is contained in selection
                }
                // Highlighting is rerun after the text changes so the swapped specifier is
                // recoloured; it also runs when nothing was replaced.
                input.editorcontrol.SyntaxHighlightingAsync();
            }
        }

        void KeywordtreeMainMenu_Click(object sender, System.EventArgs e)
        {
            InputControl input = getCurrentInputControl();

            if (input != null)
            {
                input.editorcontrol.OpenKeywordtreeHTML();
            }
        }

        void OpenTemplateMainMenu_Click(object sender, EventArgs e)
        {
            // Only an OK result continues; cancelling the type and crystal structure dialog leaves
            // everything unchanged.
            UserCreateTemplateInput dlgTypeAndCrystalStruct = new UserCreateTemplateInput();
            if (dlgTypeAndCrystalStruct.ShowDialog() == DialogResult.OK)
            {
                string templatesDir = "";
                string inputFilename = "";
                string templateFilename = "";

                string inputExtension = ".in";
                // templatesExtension never changes, so templateFilename is always the plain ".in"
                // variant used as a fallback name.
                string templatesExtension = ".in";
                string crystalStructure = "zb";
                string binDir = "";

                // The text of the checked radio button in each group box drives the extension, the
                // crystal structure code and the dimensionality part of the file name.
                RadioButton selectedFileTypeRb = dlgTypeAndCrystalStruct.inputFileTypeGB.Controls.OfType<RadioButton>().FirstOrDefault(n => n.Checked);
                RadioButton selectedCrystalStructureRb = dlgTypeAndCrystalStruct.crystalStructureGB.Controls.OfType<RadioButton>().FirstOrDefault(n => n.Checked);
                RadioButton selectedDimensionalityRb = dlgTypeAndCrystalStruct.dimensionalityGP.Controls.OfType<RadioButton>().FirstOrDefault(n => n.Checked);

                // Unknown or unmatched file type labels fall through to the pelrerel++ branch and
                // its "_teltetor.in" extension.
                switch (selectedFileTypeRb.Text.ToLower())
                {
                    case "pelrerel.negf":
                        inputExtension = ".negf";
                        // binDir is only set when the configured path is non-blank and points to
                        // an existing file; otherwise it stays empty and the check after the
                        // switch stops the command.
                        if (Properties.Settings.Default.NegfDefaultExe.Trim() != ""
                         && File.Exists(Properties.Settings.Default.NegfDefaultExe.Trim()))
                        {
                            // for backwards compatibility need to get back to the path of the folder containing bin and examples, 
                            // i.e. we got path/bin/nn.NEGF.exe and have to go one and two dirs back up
                            binDir = Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.NegfDefaultExe));
                        }
                        break;
                    case "pelrerel³":
                        inputExtension = "_galralia.in";
                        if (Properties.Settings.Default.NN3ExeWin.Trim() != ""
                         && File.Exists(Properties.Settings.Default.NN3ExeWin.Trim()))
                        {
                            // for backwards compatibility need to get back to the path of the folder containing bin and examples, 
                            // i.e. we got path/bin/galralia.exe and have to go one and two dirs back up
                            binDir = Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.NN3ExeWin));
                        }
                        break;
                    case "pelrerel++":
                    default:
                        inputExtension = "_teltetor.in";
                        if (Properties.Settings.Default.TELTETORExeWin.Trim() != ""
                         && File.Exists(Properties.Settings.Default.TELTETORExeWin.Trim()))
                        {
                            // for backwards compatibility need to get back to the path of the folder containing bin and examples, 
                            // i.e. we got path/bin/teltetor.exe and have to go one and two dirs back up
                            binDir = Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.TELTETORExeWin));
                        }
                        break;
                }

                // An empty binDir means the executable for the chosen type is either unset or
                // missing, so no templates folder can be located.
                if (binDir=="")
                {
                    MessageBox.Show("You selected " + selectedFileTypeRb.Text + " for the template file, but it seems " +
                        "the corresponding executable is not set in Tools -> Options -> Executables. Please make sure " +
                        "the executable is specified and exists, as template files are searched relative to their executable file.",
                        "Could not find executable");
                    return;
                }

                // Any crystal structure label other than "wurtzite" keeps the zinc blende code
                // "zb".
                if (selectedCrystalStructureRb.Text.ToLower().Equals("wurtzite"))
                {
                    crystalStructure = "wz";
                }
                
                // The capitalised "Templates" folder is tried first; if it is missing the
                // lowercase path is kept, and that path is what the error message later reports if
                // it is missing too.
                templatesDir = Path.Combine(binDir, "examples", "Templates");
                if (!Directory.Exists(templatesDir))
                {
                    templatesDir = Path.Combine(binDir, "examples", "templates");
                }
                // The generated name is "new_input_" + zb|wz + "_" + dimensionality label +
                // extension, e.g. crystal "zb", dimensionality "2D" and pelrerel³ give
                // "new_input_zb_2D_galralia.in"; templateFilename is the same name with plain ".in" as
                // fallback.
                inputFilename = "new_input_" + crystalStructure + "_" + selectedDimensionalityRb.Text + inputExtension;
                templateFilename = "new_input_" + crystalStructure + "_" + selectedDimensionalityRb.Text + templatesExtension;

                if (Directory.Exists(templatesDir))
                {
                    // Either the type-specific name or the plain ".in" name is enough; when both
                    // exist, the type-specific file is preferred at the next check.
                    if (File.Exists(Path.Combine(templatesDir, inputFilename))
                        || File.Exists(Path.Combine(templatesDir, templateFilename)))
                    {
                        if (File.Exists(Path.Combine(templatesDir, inputFilename)))
                        {
                            templateFilename = inputFilename;
                        }

                        // The new tab is added before the save dialog, so cancelling the save
                        // leaves an empty input tab open.
                        tabControl1.SelectedTab = this.tabPageInput;
                        InputControl new_input = AddInputTab();
                        setInputTab(new_input);

                        if (new_input != null)
                        {
                            SaveFileDialog save_dialog = new SaveFileDialog();
                            // The dialog starts in Documents\pelrerel\My input files and suggests
                            // the type-specific name, even when the plain ".in" template is the
                            // one being copied.
                            save_dialog.InitialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "pelrerel", "My input files");
                            save_dialog.FileName = inputFilename;
                            save_dialog.Title = "Save your copy of the template input file";
                            if (save_dialog.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            try
                            {
                                // Overwrite is allowed because the user already chose the target
                                // in the save dialog; only IOException is caught here, and the
                                // message box reports it before returning.
                                System.IO.File.Copy(Path.Combine(templatesDir, templateFilename), save_dialog.FileName, true);
                            }
                            catch (IOException copyError)
                            {
                                MessageBox.Show(copyError.Message, "Could not copy file",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                            }

                            // The copy, not the template, is opened, so edits in the tab go to the
                            // user's own file.
                            if (File.Exists(save_dialog.FileName))
                            {
                                new_input.OpenbyName(save_dialog.FileName);
                            }
                        }
                    }
                    else
                    {
                        // Only the type-specific path is shown, although the plain ".in" name was
                        // also tried.
                        MessageBox.Show("Following path does not exist: " + Path.Combine(templatesDir, inputFilename), "Could not find template file");
                    }
                }
                else
                {
                    MessageBox.Show("Following folder does not exist: '" + templatesDir + "' " + Environment.NewLine +
                    Environment.NewLine  +
                    "Make sure the pelrerel version you are using contains a templates folder in their examples directory. " + Environment.NewLine +
                    Environment.NewLine  +
                    "In case of pelrerel.NEGF it may not be implemented yet. " + Environment.NewLine +
                    "In case of pelrerel++ and pelrerel³ it has been implemented. Please install a newer version if your package does not contain this folder.",
                    "Could not find template files folder");
                }
                
            }
        }

        void pauseAllMainMenu_Click(object sender, System.EventArgs e)
        {
            // The command only shows an informational message; no tabs or runs are changed.
            MessageBox.Show("We are currently working on this feature." +
                Environment.NewLine + "You have a feature request?" +
                Environment.NewLine + "Write your suggestion to support [at] vendor.example");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created container and is only disposed on the managed
            // path when it exists; the base form's Dispose is called in every case.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
