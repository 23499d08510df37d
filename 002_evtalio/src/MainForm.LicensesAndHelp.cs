/*
 * Handles licence activation, licence checking and the Help menu of the main form. Activation
 * finds the activator executable, collects the user's data in a dialog, picks a writable
 * destination folder, and runs the activator as a child process with a quoted argument string. In
 * online mode it then reads the activator's console output to decide whether to point the
 * licence-path settings at the new files, and re-checks all licences. CheckAllLicenses turns the
 * stored licence paths into version numbers and validity flags in Settings.Default, and the system
 * snapshot reports these. The remaining handlers open configured links through CallHelp, toggle
 * the cluster info window, and save a snapshot or a pelrerelpy config file built from current
 * settings.
 */
using evtalio.Properties;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autofac;

namespace evtalio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs the whole activation flow; every early return leaves settings as they were, except
        /// a destination folder the user has already picked. The steps are: find the activator, get
        /// user input, confirm online transfer, settle the output folder, build the arguments, run
        /// the activator, and in online mode parse its output and offer auto-configuration.
        /// </summary>
        private async Task ActivateClickedAsync()
        {
            string activatorName = "pelrerelLicenseActivator.exe";
            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            // Three places are tried in turn. With a base directory of C:\app\bin\, the first
            // GetDirectoryName only drops the trailing separator and the second gives C:\app, so
            // this first candidate is C:\app\license_activator\ plus the exe name.
            string _activator = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(appDir)), "license_activator", activatorName);

            if (!File.Exists(_activator))
            {
                // Second candidate, one level higher: for C:\app\bin\ this becomes
                // C:\license_activator\ plus the exe name.
                _activator = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(appDir))), "license_activator", activatorName);

                if (!File.Exists(_activator))
                {
                    // Last candidate: the exe sitting directly in the application directory.
                    _activator = Path.Combine(appDir, activatorName);

                    if (!File.Exists(_activator))
                    {
                        // The message shows the last path tried, which is the
                        // application-directory candidate.
                        MessageBox.Show("Activator exe not found in path: " + _activator);
                        OpenFileDialog filePath = new OpenFileDialog()
                        {
                            Title = "Set pelrerelLicenseActivator...",
                        };
                        if (filePath.ShowDialog() == DialogResult.OK)
                        {
                            _activator = filePath.FileName;
                        }
                        else
                        {
                            // Cancelling the file dialog ends activation with no further message.
                            return;
                        }
                    }
                }
            }

            // A file picked by the user must carry exactly the expected name (ordinal,
            // case-sensitive compare), or activation stops silently.
            if (Path.GetFileName(_activator) != activatorName)
            {
                return;
            }

            //preparing call
            UserLicenseInput Userlicdialog = new UserLicenseInput();
            // Anything but OK from the input dialog cancels activation; its getters and IsOnline
            // are read from here on.
            DialogResult Userlicdialogres = Userlicdialog.ShowDialog();
            if (Userlicdialogres != DialogResult.OK)
            {
                return;
            }

            //preparing call
            string fingerprintPath = "";
            // Only online activation asks for confirmation. fingerprintPath is set here and stays
            // set even if the user declines below, so the -FP argument is still passed later in
            // offline mode.
            if (Userlicdialog.IsOnline)
            {
                string fpaddon = "";
                if (Settings.Default.FingerprintPerFile)
                {
                    fingerprintPath = Settings.Default.FingerprintFilePath;
                    fpaddon = "Fingerprint-File: " + fingerprintPath + " " + Environment.NewLine;
                }
                // The email and licence key are shown lower-cased, the same way they are passed to
                // the activator further down, so the user confirms the exact values sent.
                if (MessageBox.Show("You are going to send the following information unencryptedly to our server: " + Environment.NewLine +
                                    "Name: " + Userlicdialog.GetUserFirstName() + " " + Userlicdialog.GetUserLastName() + " " + Environment.NewLine +
                                    "Personal Email: " + Userlicdialog.GetUserEmail().ToLower() + " " + Environment.NewLine +
                                    "License-Key: " + Userlicdialog.GetLicenseKey().ToLower() + " " + Environment.NewLine +
                                    "Institute: " + Userlicdialog.GetInstitute() + " " + Environment.NewLine +
                                    fpaddon +
                                    "Computer name: " + Environment.MachineName + Environment.NewLine + Environment.NewLine +
                                    "Do you want to proceed?",
                                    "Online Activation: Confirm data transfer", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    MessageBox.Show(
                        "Instead of online activation you have chosen offline activation." + Environment.NewLine +
                        "For offline activation, please send the following file to support@vendor.example.",
                        "Abortion of Online Activation");
                    // Declining does not abort. The flow continues as offline activation, which
                    // later adds -OA and skips the output parsing.
                    Userlicdialog.IsOnline = false;
                }
            }

            // target starts as the stored destination folder and is replaced whenever the user
            // picks another one; each replacement is also written back to the setting, so the two
            // stay equal.
            string target = Settings.Default.LicenseDestinationFolder;
            string checkFolderExists = target;
            bool isInProgramFiles = false;
            bool isSystemOwned = false;
            if (Directory.Exists(checkFolderExists))
            {
                // Ownership can only be queried for a folder that exists, so a missing folder
                // counts as not system-owned and is handled by the creation step below.
                isSystemOwned = IOQueries.IsSystemOwned(checkFolderExists);
            }
            isInProgramFiles = IOQueries.IsInProgramFiles(target);

            // fileType only changes the wording of the folder prompts: online activation produces
            // a license file, offline activation a fingerprint file.
            string fileType = "";
            if (Userlicdialog.IsOnline)
            {
                fileType = "license";
            }
            else
            {
                fileType = "fingerprint";
            }
            // Both flags are already computed, so the non-short-circuit | behaves like ||. A
            // folder that is either system-owned or under Program Files forces the user to choose
            // another one.
            if (isSystemOwned | isInProgramFiles)
            {
                MessageBox.Show("The current folder \"" + checkFolderExists + "\\\" is access restricted." + Environment.NewLine +
                "Please select a new destination folder where you want to save the " + fileType + " file and where you have write permission.", "Destination folder for pelrerel " + fileType + " file");
                FolderBrowserDialog outputDir = new FolderBrowserDialog
                {
                    Description = "Select the folder where the files should be saved",
                    RootFolder = Environment.SpecialFolder.MyComputer
                };
                if (outputDir.ShowDialog() == DialogResult.OK)
                {
                    target = outputDir.SelectedPath;
                    Settings.Default.LicenseDestinationFolder = target;
                }
                else
                {
                    // Cancelling the folder choice ends activation.
                    return;
                }

            }

            if (!Directory.Exists(target))
            {
                // A missing folder is created first. If creation throws for any reason, the user
                // picks an existing folder instead; that choice is not checked again.
                try
                {
                    Directory.CreateDirectory(target);
                }
                catch
                {
                    FolderBrowserDialog outputDir = new FolderBrowserDialog
                    {
                        Description = "Select the folder where the activated license file should be saved",
                        RootFolder = Environment.SpecialFolder.MyComputer
                    };
                    if (outputDir.ShowDialog() == DialogResult.OK)
                    {
                        target = outputDir.SelectedPath;
                        Settings.Default.LicenseDestinationFolder = target;
                    }
                    else
                    {
                        return;
                    }
                }
            }


            string activatorParams = "";
            activatorParams += "-O ";
            activatorParams += QuoteArgument(target);
            activatorParams += " -UF ";
            activatorParams += QuoteArgument(Userlicdialog.GetUserFirstName());
            activatorParams += " -UL ";
            activatorParams += QuoteArgument(Userlicdialog.GetUserLastName());
            activatorParams += " -UE ";
            activatorParams += QuoteArgument(Userlicdialog.GetUserEmail().ToLower());
            activatorParams += " -LK ";
            activatorParams += QuoteArgument(Userlicdialog.GetLicenseKey().ToLower());
            activatorParams += " -In ";
            activatorParams += QuoteArgument(Userlicdialog.GetInstitute());
            // -FP is only added when the fingerprint-per-file setting supplied a path during the
            // online branch above.
            if (fingerprintPath != "")
            {
                activatorParams += " -FP ";
                activatorParams += QuoteArgument(fingerprintPath);
            }

            // mode is only the label shown in the progress window.
            string mode = "";
            if (!Userlicdialog.IsOnline)
            {
                activatorParams += " -OA ";
                mode = "offline activation";
            }
            else
            {
                mode = "online activation";
            }

            // Waits until the activator has exited and its output window task has completed; the
            // returned text is the activator's whole standard output.
            string activatorConsoleOutput = await GetActivatorStreamAsync(_activator, activatorParams, mode);

            // Only online activation parses the output. Offline activation, including a declined
            // online one, ends here.
            if (Userlicdialog.IsOnline == true)
            {
                try
                {
                    // Line breaks become spaces so phrases split across lines still match. A null
                    // output would throw here and be logged by the catch below.
                    string output = activatorConsoleOutput.Replace("\r", " ");
                    output = output.Replace("\n", " ");
                    output = output.Replace("  ", " ");
                    output = output.Replace("   ", " ");
                    // Case-insensitive checks for the activator's failure phrases; either one ends
                    // the flow without further messages.
                    if (output.ToLower().Contains("no license could") || output.ToLower().Contains("no registered user"))
                    {
                        return;
                    }

                    // Licences are only considered saved when the output reports a licenses
                    // element. After that, a destination folder with no files at all is treated as
                    // a failed save.
                    if (output.ToLower().Contains("licenses element found") == false)
                    {
                        //licenses not being saved
                        return;
                    }
                    else if (Directory.GetFiles(Settings.Default.LicenseDestinationFolder).Length == 0)
                    {
                        //licenses not being saved
                        if (MessageBox.Show("No licenses have been saved." + Environment.NewLine + Environment.NewLine + "Please contact support@vendor.example" + Environment.NewLine + Environment.NewLine +
                                            "A screenshot of 'Activation result'-dialog would be helpful." + Environment.NewLine + "For offline activation, please send the following file to support@vendor.example.",
                                            "Auto configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // Setting IsOnline to false has no further effect in this method,
                            // because the online branch is already running.
                            Userlicdialog.IsOnline = false;
                        }

                    }
                    else
                    {
                        // Both answers lead to CheckAllLicenses below; only Yes searches the
                        // folder and updates the licence-path settings.
                        if (MessageBox.Show("Would you like to automatically update the location of your licenses in \'Tool\'->\'Options\'? (recommended)",
                                                "Auto configuration", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // licenseFound takes the first search result directly, and each later
                            // search can only raise it to true. So it ends true if any of the four
                            // searches found a file.
                            bool licenseFound = false;
                            bool licenseFoundThis = false;
                            // The teltetor names appear both in the galralia list and in the teltetor list, so
                            // one teltetor file can configure both keys.
                            licenseFound = SearchAndSetLicensePath(Settings.Default.LicenseDestinationFolder,
                                new[] { "License_nnNEGF.lic", "License_nnQCL.lic", "License_nnNEGF_evaluation.lic" },
                                "nnNEGF", true);

                            // This search includes the teltetor file names, so a folder that holds
                            // only a teltetor licence still sets the galralia key.
                            licenseFoundThis = SearchAndSetLicensePath(Settings.Default.LicenseDestinationFolder,
                                new[] { "License_galralia.lic", "License_teltetor.lic", "License_galralia_evaluation.lic", "License_teltetor_evaluation.lic" },
                                "galralia", true);
                            if (licenseFoundThis == true)
                            {
                                licenseFound = licenseFoundThis;
                            }

                            licenseFoundThis = SearchAndSetLicensePath(Settings.Default.LicenseDestinationFolder,
                                new[] { "License_teltetor.lic", "License_teltetor_evaluation.lic" },
                                "teltetor", true);
                            if (licenseFoundThis == true)
                            {
                                licenseFound = licenseFoundThis;
                            }

                            licenseFoundThis = SearchAndSetLicensePath(Settings.Default.LicenseDestinationFolder,
                                new[] { "License_nnMSB.lic" },
                                "nnMSB", true);
                            if (licenseFoundThis == true)
                            {
                                licenseFound = licenseFoundThis;
                            }

                            // A warning appears only when none of the four searches matched a file
                            // name in the folder.
                            if (licenseFound == false)
                            {
                                if (MessageBox.Show("Cannot find any pelrerel licenses." + Environment.NewLine + Environment.NewLine +
                                    "Please contact support@vendor.example" + Environment.NewLine + Environment.NewLine + "A screenshot of 'Activation result'-dialog would be helpful." + Environment.NewLine +
                                    "For offline activation, please send the following file to support@vendor.example.",
                                    "Auto configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                {
                                    Userlicdialog.IsOnline = false;
                                }
                            }

                        }
                        // Re-evaluates every licence from the current path settings, whether or
                        // not the paths were just updated, so the validity flags reflect the new
                        // files.
                        CheckAllLicenses();
                    }
                }
                catch (Exception E)
                {
                    // Any exception during parsing or auto-configuration is logged and swallowed,
                    // so activation ends quietly.
                    logger.Error(E, "Tried to do something but failed.");
                }

            }
        }

        /// <summary>
        /// Wraps a value in double quotes so that the standard Windows command-line parsing gives
        /// the same text back as a single argument. Backslashes are counted and only written once
        /// the next character is known, because their meaning depends on whether a quote follows.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
            {
                // A null value becomes an empty quoted argument, so the option that precedes it
                // still receives a value.
                return "\"\"";
            }
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    // Backslashes before a quote are doubled and one more escapes the quote
                    // itself: a\"b becomes "a\\\"b", which parses back to a\"b.
                    quoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes not followed by a quote are literal and are copied unchanged,
                    // e.g. C:\dir\x keeps its single backslashes.
                    quoted.Append('\\', backslashes);
                }
                quoted.Append(ch);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote: C:\dir\
            // becomes "C:\dir\\", which parses back to C:\dir\.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }


        /// <summary>
        /// Runs the activator without a console window, mirrors its standard output line by line
        /// into a progress window, and returns all output with lines joined by "\n". If the process
        /// fails to start, an empty string is returned and no window is shown.
        /// </summary>
        private async Task<string> GetActivatorStreamAsync(string _activatorexe, string arguments, string label)
        {
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo
            {
                FileName = _activatorexe,
                Arguments = arguments,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            string readalloutput = "";
            // Only standard output is redirected; standard error is not captured.
            if (process.Start())
            {
                string text = "Starting " + label + "..." + Environment.NewLine;
                string caption = "pelrerel License Activation";
                string interimoutput = "";
                MessageForm mForm = new MessageForm(caption, text, true)
                {
                    DontShowCheckBox =
                    {
                        Visible = false
                    },
                    Width = 420,
                    buttonOK =
                    {
                        Visible = false
                    }
                };
                // The dialog task is kept and awaited at the end, so this method returns only
                // after that window's task completes.
                Task<DialogResult> ProgressTask = mForm.ShowDialogAsync();


                do
                {
                    // Reads one line at a time and grows the window by 5 pixels per line. Once the
                    // stream ends, ReadLineAsync returns null, which concatenates as an empty
                    // string.
                    interimoutput = await process.StandardOutput.ReadLineAsync();
                    mForm.Height += 5;
                    readalloutput = readalloutput + interimoutput + "\n";
                    mForm.textLabel.Text += interimoutput + "\n";
                } while (!process.HasExited);


                //just to be sure we don't loose anything
                interimoutput = await process.StandardOutput.ReadToEndAsync();
                char[] stringSeparators = Environment.NewLine.ToCharArray();
                // Splitting on the characters of NewLine counts each CR and LF separately. On
                // Windows "a\r\nb" yields three pieces, so the window grows by 3 × 7 = 21 pixels.
                string[] linesadded = interimoutput.Split(stringSeparators);
                mForm.Height += linesadded.Count() * 7;
                mForm.textLabel.Text += interimoutput + "\n";



                readalloutput = readalloutput + interimoutput + "\n";

                // The OK button stays hidden while the process runs, so the user cannot close the
                // progress window before the output is complete.
                mForm.buttonOK.Visible = true;

                // If the progress window lacks focus, a second window with the full output is
                // shown, and its task replaces the progress window's task as the one awaited.
                if (mForm.Focused == false)
                {
                    MessageForm outputText = new MessageForm(caption, readalloutput, true)
                    {
                        DontShowCheckBox =
                        {
                            Visible = false
                        },
                        Width = 420,
                    };
                    ProgressTask = outputText.ShowDialogAsync();
                }

                await ProgressTask;

            }
            return readalloutput;
        }


        /// <summary>
        /// Reloads the template control's file after an edit made elsewhere.
        /// </summary>
        public void AfterChangeInEditor()
        {
            templateControl1.LoadTemplateFile();
        }

        /// <summary>
        /// Recomputes all licence validity flags from the stored licence paths. It resets every
        /// flag first, normalises and saves the paths, reads each file's licence version, and then
        /// sets the flags by comparing versions against enum thresholds.
        /// </summary>
        public void CheckAllLicenses()
        {
            // Resetting first means any failure below leaves every licence marked invalid rather
            // than keeping a stale valid state.
            Settings.Default.ValidLicenseNEGF = false;
            Settings.Default.ValidLicenseMSB = false;
            Settings.Default.ValidLicenseGALRALIA = false;
            Settings.Default.ValidLicenseCondorGALRALIA = false;
            Settings.Default.ValidLicenseTELTETOR = false;
            Settings.Default.ValidLicenseCondorTELTETOR = false;


            LicenseChecker licenseChecker = new LicenseChecker();
            // Each path is passed through PreCheckLicPath and written back, and the normalised
            // paths are saved before the galralia fallback below is applied.
            Settings.Default.LicenseFilenn3 = licenseChecker.PreCheckLicPath(Settings.Default.LicenseFilenn3);
            Settings.Default.LicenseFilennp = licenseChecker.PreCheckLicPath(Settings.Default.LicenseFilennp);
            Settings.Default.LicenseFileMSB = licenseChecker.PreCheckLicPath(Settings.Default.LicenseFileMSB);
            Settings.Default.LicenseFileNEGF = licenseChecker.PreCheckLicPath(Settings.Default.LicenseFileNEGF);
            Settings.Default.Save();

            // When there is no galralia path but there is an teltetor path, the teltetor file is used for galralia.
            // This matches the teltetor names accepted in the galralia check below.
            if ((Settings.Default.LicenseFilenn3 == "") && Settings.Default.LicenseFilennp != "")
            {
                // This copy happens after Save, so it is not persisted by this method.
                Settings.Default.LicenseFilenn3 = Settings.Default.LicenseFilennp;
            }

            // Each version is kept in the form's field and also stored as an int in settings; the
            // fields are compared against the thresholds below.
            nn3LicVersion = licenseChecker.GetAndCheckLicenseVersion(Settings.Default.LicenseFilenn3, "galralia", "galralia_evaluation", "edu", "prof", "teltetor", "teltetor_evaluation");
            Settings.Default.LicVersionGALRALIA = (int)nn3LicVersion;

            teltetorLicVersion = licenseChecker.GetAndCheckLicenseVersion(Settings.Default.LicenseFilennp, "teltetor", "teltetor_evaluation", "edu", "prof", "stan2", "eval2");
            Settings.Default.LicVersionTELTETOR = (int)teltetorLicVersion;

            nnMsbLicVersion = licenseChecker.GetAndCheckLicenseVersion(Settings.Default.LicenseFileMSB, "nnMSB", "eval", "edu", "prof", "stan2", "eval2");
            Settings.Default.LicVersionMSB = (int)nnMsbLicVersion;

            nnNegfLicVersion = licenseChecker.GetAndCheckLicenseVersion(Settings.Default.LicenseFileNEGF, "nnNEGF", "nnNEGF_evaluation", "edu", "prof", "stan2", "eval2");
            Settings.Default.LicVersionNEGF = (int)nnNegfLicVersion;


            // Validity works by threshold: a version equal to or above GALRALIA counts as licensed, and
            // one equal to or above NN3Grid also enables the Condor flags. This depends on the
            // enum's numeric order.
            Settings.Default.ValidLicenseGALRALIA = ((int)nn3LicVersion) >= (int)LicenseFileType.GALRALIA;
            Settings.Default.ValidLicenseCondorGALRALIA = ((int)nn3LicVersion) >= (int)LicenseFileType.NN3Grid;
            Settings.Default.ValidLicenseTELTETOR = ((int)teltetorLicVersion) >= (int)LicenseFileType.GALRALIA;
            Settings.Default.ValidLicenseCondorTELTETOR = ((int)teltetorLicVersion) >= (int)LicenseFileType.NN3Grid;
            Settings.Default.ValidLicenseMSB = ((int)nnMsbLicVersion) >= (int)LicenseFileType.GALRALIA;
            Settings.Default.ValidLicenseNEGF = ((int)nnNegfLicVersion) >= (int)LicenseFileType.GALRALIA;

        }

        public void CheckAllLicenses_oldBackup()
        {
        }

        /// <summary>
        /// Forms shown with ShowDialog are not disposed when closed, so the about box is disposed
        /// explicitly.
        /// </summary>
        private void aboutEvtalioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 ab = new AboutBox1();
            ab.ShowDialog();
            ab.Dispose();
        }


        /// <summary>
        /// Each help menu handler below passes one link setting to CallHelp; both MSB menu items
        /// open the same MSBHelpGeneral setting.
        /// </summary>
        private void nn3HelpGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NN3HelpGeneral);
        }

        private void nn3HelpKeywordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NN3HelpKeywords);
        }

        private void nn3HelpTutorialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NN3HelpTutorials);
        }

        private void teltetorHelpGeneralToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.TELTETORHelpGeneral);
        }

        private void teltetorHelpKeywordsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.TELTETORHelpKeywords);
        }

        private void nnmHelpGeneralToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNMHelpGeneral);
        }

        private void MSBHelpGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.MSBHelpGeneral);
        }

        private void QCLHelpGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This QCL menu item opens the NEGFHelpGeneral setting.
            CallHelp(Settings.Default.NEGFHelpGeneral);
        }

        private void SupportTicket_DropDownMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNSupportTicket);
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNComHome);
        }

        private void tutorialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.TELTETORHelpTutorials);
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNSearch);
        }

        private void SuggestFeatureDropDownMenu_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNSuggestFeature);
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNCloud);
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNFacebook);
        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNYammer);
        }

        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNLinkedIn);
        }

        private void pelrerelMSBWebsiteDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.MSBHelpGeneral);
        }

        private void aboutPelrerelGmbHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNGmbH);
        }

        private void PelrerelManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNHelpGeneral);
        }

        private void PelrerelpyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNpyHelpGeneral);
        }

        private void NnTwitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallHelp(Settings.Default.NNTwitter);
        }

        /// <summary>
        /// Opens a URL or path through the shell in the default handler (xdg-open on Linux, as Mono's
        /// shell execute does not reach it). Any failure is shown to the user, together with the URL.
        /// </summary>
        public void CallHelp(string url)
        {
            try
            {
                // On Unix the URL goes to xdg-open as a single quoted argument, so spaces in a
                // path do not split it.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
                else
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception errortext)
            {
                // Any failure, such as a missing handler, is shown together with the URL so the
                // user can open it by hand.
                MessageBox.Show(errortext.Message + Environment.NewLine + "Cannot open link with default Browser. URL: " + url,
                    "Cannot open url", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Collects application, system, culture, customer and licence details from settings and
        /// the environment into one text, then saves it to a file the user chooses.
        /// </summary>
        private void SytemSnapshotDropDownMenu_Click(object sender, EventArgs e)
        {
            string SnapShotText = "Info about application and system environment" + Environment.NewLine;
            {
                DateTime mDate = DateTime.Now;
                // Built from zero-padded parts as year-month-day hour:minute:second in 24-hour
                // form, so the layout does not depend on the culture's date pattern.
                SnapShotText += "Date: " + mDate.Year.ToString("0000") + "-" + mDate.Month.ToString("00") + "-" + mDate.Day.ToString("00") + " "
                + mDate.Hour.ToString("00") + ":" + mDate.Minute.ToString("00") + ":" + mDate.Second.ToString("00");
            }
            SnapShotText += Environment.NewLine;
            SnapShotText += "evtalio version: " + ProductVersion + Environment.NewLine;
            SnapShotText += "Start-Up Path: ";
            SnapShotText += Settings.Default.AppDirectory + Environment.NewLine;
            SnapShotText += "64bit Process: " + Environment.Is64BitProcess + Environment.NewLine;
            SnapShotText += "64bit OS: " + Environment.Is64BitOperatingSystem + Environment.NewLine;
            SnapShotText += "Output folder: " + Settings.Default.SimOutput + Environment.NewLine;
            SnapShotText += Environment.NewLine;
            SnapShotText += "Operating system: " + Settings.Default.LocalOS_Version + Environment.NewLine;
            if (Settings.Default.OSUserInput.Trim() != "")
            {
                SnapShotText += "Operating system as specified by user: " + Settings.Default.OSUserInput + Environment.NewLine;
            }
            SnapShotText += Settings.Default.LocalDotNetFramework + Environment.NewLine;
            SnapShotText += "Processor: " + Settings.Default.LocalProcessorInfo + Environment.NewLine + Settings.Default.LocalProcessorIdent + Environment.NewLine;
            SnapShotText += "Processor Counts (Cores): " + Environment.ProcessorCount.ToString() + Environment.NewLine;
            SnapShotText += "PC, RAM: " + Settings.Default.LocalPcInfo + Environment.NewLine;

            // The current thread culture is only read, to report its name and number separators
            // next to the decimal-point setting.
            CultureInfo myCI = (CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            SnapShotText += "Culture: " + myCI + Environment.NewLine;
            SnapShotText += "Number format: " + Environment.NewLine;
            SnapShotText += "\t Decimal separator: " + myCI.NumberFormat.NumberDecimalSeparator + Environment.NewLine;
            SnapShotText += "\t Group separator: " + myCI.NumberFormat.NumberGroupSeparator + Environment.NewLine;

            SnapShotText += "evtalio settings, using '.' as decimal separator: " + Settings.Default.DecimalSeparatorAlwaysPoint + Environment.NewLine;
            SnapShotText += Environment.NewLine;

            // Personal details are only listed when they are set; blank fields leave their lines
            // out.
            if (Settings.Default.CustomerFirstName != "" || Settings.Default.CustomerLastName != "")
            {
                SnapShotText += "Name (First, Last): " + Settings.Default.CustomerFirstName + ", " + Settings.Default.CustomerLastName + Environment.NewLine;
            }
            if (Settings.Default.CustomerEmail != "")
            {
                SnapShotText += "Mail: " + Settings.Default.CustomerEmail + Environment.NewLine;
            }
            if (Settings.Default.LicenseEmail != "")
            {
                SnapShotText += "Licensing Mail: " + Settings.Default.LicenseEmail + Environment.NewLine;
            }
            if (Settings.Default.CustomerInstitut != "")
            {
                SnapShotText += "Institute: " + Settings.Default.CustomerInstitut + Environment.NewLine;
            }

            // A product section appears only when its executable path is set, followed by its
            // licence path and, when the flag is true, the word valid.
            if (Settings.Default.TELTETORExeWin != "")
            {
                SnapShotText += "teltetor: " + Settings.Default.TELTETORExeWin + Environment.NewLine;
                SnapShotText += "License: " + Settings.Default.LicenseFilennp + Environment.NewLine;
                // For teltetor and galralia, "valid" reflects the Condor flag, not the basic licence flag.
                if (Settings.Default.ValidLicenseCondorTELTETOR)
                {
                    SnapShotText += "valid" + Environment.NewLine;
                }
            }
            if (Settings.Default.NN3ExeWin != "")
            {
                SnapShotText += "galralia: " + Settings.Default.NN3ExeWin + Environment.NewLine;
                SnapShotText += "License: " + Settings.Default.LicenseFilenn3 + Environment.NewLine;
                if (Settings.Default.ValidLicenseCondorGALRALIA)
                {
                    SnapShotText += "valid" + Environment.NewLine;
                }
            }
            if (Settings.Default.MSBExecutable != "")
            {
                SnapShotText += "MSB: " + Settings.Default.MSBExecutable + Environment.NewLine;
                SnapShotText += "License: " + Settings.Default.LicenseFileMSB + Environment.NewLine;
                if (Settings.Default.ValidLicenseMSB)
                {
                    SnapShotText += "valid" + Environment.NewLine;
                }
            }
            if (Settings.Default.NegfDefaultExe != "")
            {
                SnapShotText += "NEGF: " + Settings.Default.NegfDefaultExe + Environment.NewLine;
                SnapShotText += "License: " + Settings.Default.LicenseFileNEGF + Environment.NewLine;
                if (Settings.Default.ValidLicenseNEGF)
                {
                    SnapShotText += "valid" + Environment.NewLine;
                }
            }
            SnapShotText += Environment.NewLine;


            SaveFileDialog outputfilename = new SaveFileDialog();
            try
            {
                // The save dialog opens in the pelrerel subfolder of Documents if it exists, and
                // in Documents otherwise. If looking up the folder fails, the error is logged and
                // the dialog opens in its default folder.
                if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "pelrerel")))
                {
                    outputfilename.InitialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "pelrerel");
                }
                else
                {
                    outputfilename.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
            }
            catch (Exception E)
            {
                logger.Error(E, "System snapshot. Tried to get folder path but failed.");
            }


            outputfilename.FileName = "pelrerel_SystemSnapshot";
            outputfilename.Title = "Save System Snapshot";
            outputfilename.DefaultExt = ".txt";

            // Cancelling writes nothing. On OK, the chosen file is overwritten with the snapshot
            // plus one closing line break.
            if (outputfilename.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(outputfilename.FileName);
                sw.Write(SnapShotText);

                sw.WriteLine();
                sw.Close();
            }
        }

        /// <summary>
        /// The button's checked state drives the cluster info window: unchecking hides it and
        /// refreshes the run control's buttons, checking asks the run control to open it.
        /// </summary>
        private void clusterInfoButton_Click(object sender, EventArgs e)
        {
            if (!clusterInfoButton.Checked)
            {
                runControl1.clusterInfoForm.Hide();
                runControl1.UpdateButtonStates();
            }
            else
            {
                runControl1.OpenClusterInfo();
            }
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Whenever the main form is activated, a visible cluster info window is hidden and the run
        /// control's button states are refreshed. Any exception is logged rather than left to reach
        /// the event loop.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            try
            {
                if (runControl1.clusterInfoForm.Visible)
                {
                    runControl1.clusterInfoForm.Hide();
                    runControl1.UpdateButtonStates();
                }
            }
            catch (Exception E)
            {
                logger.Error(E, "Tried to do something but failed.");
            }
        }

        /// <summary>
        /// Builds an INI-style config text with one section per configured product, each holding
        /// its executable, licence, database and output folder, then saves it where the user
        /// chooses.
        /// </summary>
        private void GenNNpyConfigMainMenu_Click(object sender, EventArgs e)
        {
            string configText = "";

            // A section is written only when that product's executable path is set. With none set,
            // the saved file holds just a line break.
            if (Settings.Default.TELTETORExeWin != "")
            {
                configText = configText + "[pelrerel++]" + Environment.NewLine;
                configText = configText + "exe = " + Settings.Default.TELTETORExeWin + Environment.NewLine;
                configText = configText + "license = " + Settings.Default.LicenseFilennp + Environment.NewLine;
                configText = configText + "database = " + Settings.Default.DatabaseFile_teltetor + Environment.NewLine;
                configText = configText + "outputdirectory = " + Settings.Default.SimOutput + Environment.NewLine;
                configText = configText + "threads = " + Settings.Default.MaxThreadsPerSim + Environment.NewLine;

                configText += Environment.NewLine;
            }

            if (Settings.Default.NN3ExeWin != "")
            {
                configText = configText + "[pelrerel3]" + Environment.NewLine;
                configText = configText + "exe = " + Settings.Default.NN3ExeWin + Environment.NewLine;
                configText = configText + "license = " + Settings.Default.LicenseFilenn3 + Environment.NewLine;
                configText = configText + "database = " + Settings.Default.DatabaseFile_galralia + Environment.NewLine;
                configText = configText + "outputdirectory = " + Settings.Default.SimOutput + Environment.NewLine;
                configText = configText + "threads = " + Settings.Default.MaxThreadsPerSim + Environment.NewLine;
                // Only the pelrerel3 section carries these fixed debuglevel, cancel and softkill
                // values.
                configText = configText + "debuglevel = 0" + Environment.NewLine;
                configText = configText + "cancel = -1" + Environment.NewLine;
                configText = configText + "softkill = -1" + Environment.NewLine;

                configText += Environment.NewLine;
            }

            if (Settings.Default.NegfDefaultExe != "")
            {
                configText = configText + "[pelrerel.NEGF]" + Environment.NewLine;
                configText = configText + "exe = " + Settings.Default.NegfDefaultExe + Environment.NewLine;
                configText = configText + "license = " + Settings.Default.LicenseFileNEGF + Environment.NewLine;
                configText = configText + "database = " + Settings.Default.DatabaseFile_NEGFdefault + Environment.NewLine;
                configText = configText + "outputdirectory = " + Settings.Default.SimOutput + Environment.NewLine;
                configText = configText + "threads = " + Settings.Default.MaxThreadsPerSim + Environment.NewLine;

                configText += Environment.NewLine;
            }

            // The MSB section has a fixed debug entry and no threads entry.
            if (Settings.Default.MSBExecutable != "")
            {
                configText = configText + "[pelrerel.MSB]" + Environment.NewLine;
                configText = configText + "exe = " + Settings.Default.MSBExecutable + Environment.NewLine;
                configText = configText + "license = " + Settings.Default.LicenseFileMSB + Environment.NewLine;
                configText = configText + "database = " + Settings.Default.DatabaseFile_MSB + Environment.NewLine;
                configText = configText + "outputdirectory = " + Settings.Default.SimOutput + Environment.NewLine;
                configText = configText + "debug = 0" + Environment.NewLine;

                configText += Environment.NewLine;
            }

            SaveFileDialog outputfilename = new SaveFileDialog();
            outputfilename.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // The customer's last name becomes the suggested file name, and the dialog adds the
            // .pelrerelpy-config extension when the user types none.
            outputfilename.FileName = Settings.Default.CustomerLastName;
            outputfilename.Title = "Save pelrerelpy config file";
            outputfilename.DefaultExt = ".pelrerelpy-config";

            if (outputfilename.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(outputfilename.FileName);
                sw.Write(configText);

                sw.WriteLine();
                sw.Close();
            }
        }
    }
}
