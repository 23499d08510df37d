/*
 * Loads the application's persisted settings from Properties.Settings.Default into the controls of
 * a tabbed options dialog when the form is constructed, and writes them back when the form closes.
 * The constructor fills each tab in turn. It calls helper loaders for the licence tab and the
 * syntax colour buttons, and it invokes several CheckedChanged handlers so that dependent controls
 * match the loaded values. OptionsForm_FormClosed then branches on DialogResult. With OK it copies
 * control values back into the same settings object and calls Save(); otherwise it only puts the
 * two custom colour maps back from the copies taken at construction. The settings object is the
 * state shared by both phases, so a setting changed on it directly while the dialog is open stays
 * changed in memory unless this close handler restores it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace evtalio
{
    public partial class OptionsForm : Form
    {
        private readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        // The colour maps as they were when the dialog opened, restored on Cancel.
        private readonly string[] backupColorMap1;
        private readonly string[] backupColorMap2;

        /// <summary>
        /// Fills the controls from the saved settings, tab by tab. InitializeComponent must run
        /// first because every later statement touches designer-created controls.
        /// </summary>
        public OptionsForm()
        {
            InitializeComponent();
            // avoid exception in slow PCs
            ViewGraphControl.InitializeColorScaleProperties();
            gnuplotexport = new Gnuplotexport();
            // set folder for open file dialogs (we don't want the last download folder)
            openFileDialog1.InitialDirectory = Environment.CurrentDirectory;

            // Settings under tab page "General"
            //---------------------------------
            Properties.Settings.Default.EditorSettingsChanged = false; // core setting to keep track for restart flag (see bool needrestart)
            // Database and executable paths are shown exactly as stored. On OK they are written
            // back trimmed, so leading or trailing spaces in a stored path do not survive a save.
            textBoxDatabase_galralia.Text = Properties.Settings.Default.DatabaseFile_galralia;
            textBoxDatabase_teltetor.Text = Properties.Settings.Default.DatabaseFile_teltetor;
            textBoxDatabase_MSB.Text = Properties.Settings.Default.DatabaseFile_MSB; ;
            NegfCsharpDtbaseTB.Text = Properties.Settings.Default.DatabaseFile_NEGFCSharp;
            NegfPPDtbaseTB.Text = Properties.Settings.Default.DatabaseFile_NEGFpp;

            nn3ExeWinTB.Text = Properties.Settings.Default.NN3ExeWin;
            teltetorExeWinTB.Text = Properties.Settings.Default.TELTETORExeWin;
            NegfPPExeWinTB.Text = Properties.Settings.Default.NegfPPExeWin;
            NegfCsharpExeWinTB.Text = Properties.Settings.Default.NegfCSharpExeWin;
            MSBExecutableEdit.Text = Properties.Settings.Default.MSBExecutable;
            pythonExecutableEdit.Text = Properties.Settings.Default.PythonShell;
            nn3ExeLinTB.Text = Properties.Settings.Default.NN3ExeLin;
            teltetorExeLinTB.Text = Properties.Settings.Default.TELTETORExeLin;
            NegfPPExeLinTB.Text = Properties.Settings.Default.NegfPPExeLin;
            useTeltetorForMsbCheckBox.Checked= Properties.Settings.Default.UseTeltetorForMSB;
            useNegfPPVrsCheckBox.Checked = Properties.Settings.Default.UsePPVrsnOfNegfExe;
            // Setting Checked raises CheckedChanged only when the value differs from the designer
            // default. The handlers are therefore called explicitly, so the dependent controls
            // match the loaded value in every case.
            UseNegfPPVrsCheckBox_CheckedChanged(this, EventArgs.Empty);
            UseTeltetorForMsbCheckBox_CheckedChanged(this, EventArgs.Empty);

            simOutputEdit.Text = Properties.Settings.Default.SimOutput;
            lockSimControls.Checked = Properties.Settings.Default.SimThreadLocked;
            // Maximum is set before Value because NumericUpDown rejects a Value above its current
            // Maximum with an ArgumentOutOfRangeException. Math.Min clamps the stored count to the
            // machine's logical processor count: a stored 16 on a machine reporting 8 shows 8, and
            // that 8 is what gets saved on OK.
            maxSimThreadsEdit.Maximum = Environment.ProcessorCount;
            maxSimThreadsEdit.Value = Math.Min(Properties.Settings.Default.MaxSimThreads, maxSimThreadsEdit.Maximum);
            maxThreadsPerSimEdit.Maximum = Environment.ProcessorCount;
            maxThreadsPerSimEdit.Value = Math.Min(Properties.Settings.Default.MaxThreadsPerSim, maxThreadsPerSimEdit.Maximum);

            // Settings under tab page "Editor"
            //---------------------------------
            tabSpacesNumericUpDown.Value = Properties.Settings.Default.TabKeySpaces;
            // The space count field is editable only while tab replacement is on. It is enabled
            // from the saved flag rather than from the checkbox, but at this point both hold the
            // same value.
            replacetabwithspacesbox.Checked = Properties.Settings.Default.TabReplaceWithSpaces;
            tabSpacesNumericUpDown.Enabled = Properties.Settings.Default.TabReplaceWithSpaces;
            EditorFontLabel.Font = Properties.Settings.Default.MonospaceFont;
            // The label shows the editor font in its own face and size, with the size rounded to
            // whole points for the text. For example, a 9.75 pt font reads "10 pt".
            EditorFontLabel.Text = Properties.Settings.Default.MonospaceFont.Name + " "+Properties.Settings.Default.MonospaceFont.Size.ToString("0")+" pt";
            keywordcheckbox.Checked = Properties.Settings.Default.Keywordhelp;
            defaultSyntaxHighlightCheckBox.Checked = Properties.Settings.Default.SyntaxHighDefaultEnabled;
            // Loads the sixteen syntax highlight colour buttons; LoadSHGroupBox also repairs a
            // stored collection that is missing or too short.
            LoadSHGroupBox();

            // Settings under tab page "Simulation"
            //---------------------------------
            useOutputDelayCheckBox.Checked = Properties.Settings.Default.UseOutputDelay;
            // OutputDelayValue is stored in milliseconds and shown in seconds, so a stored 2500
            // appears as 2.5. The close handler multiplies by 1000 and truncates with an int cast,
            // so 0.0015 s is saved as 1 ms.
            outputDelayNumeric.Value = Properties.Settings.Default.OutputDelayValue * 1.0m / 1000.0m;
            // The delay field, and the clean-overwrite option a few lines below, are enabled only
            // while their parent checkbox is checked as loaded.
            outputDelayNumeric.Enabled = useOutputDelayCheckBox.Checked;
            overwriteSimulationCheckBox.Checked = Properties.Settings.Default.OverwriteSimulationOutput;
            cleanOverwriteCheckBox.Checked = Properties.Settings.Default.CleanOverwriteSimOut;
            cleanOverwriteCheckBox.Enabled = overwriteSimulationCheckBox.Checked;
            IncludeDateInOutputFolderNameCheckbox.Checked = Properties.Settings.Default.IncludeDateInOutputFolderName;
            ConsiderTxtAsDataCheckBox.Checked = Properties.Settings.Default.ConsiderTxtAsData;
            // Each custom colour scale is a string list whose entry 0 is the map's name and whose
            // remaining entries are colours. A list of four entries therefore shows 3 in the count
            // field and its first entry in the name box. CreateColorButtons receives the full
            // list, including the name entry.
            nofColors1NumericF.Value = Properties.Settings.Default.CustomColorScale1.Count - 1;
            nameColMap1TextF.Text = Properties.Settings.Default.CustomColorScale1[0];
            CreateColorButtons(colorMap1Box, Properties.Settings.Default.CustomColorScale1);
            nofColors2NumericF.Value = Properties.Settings.Default.CustomColorScale2.Count - 1;
            nameColMap2TextF.Text = Properties.Settings.Default.CustomColorScale2[0];
            CreateColorButtons(colorMap2Box, Properties.Settings.Default.CustomColorScale2);
            // The colour buttons and count fields change the settings straight away, so copies are
            // kept for Cancel.
            backupColorMap1 = new string[Properties.Settings.Default.CustomColorScale1.Count];
            // CopyTo fills new arrays with the current strings, so later changes to the settings
            // lists do not reach these arrays. That is what lets the Cancel path in
            // OptionsForm_FormClosed rebuild the lists exactly as they were here.
            Properties.Settings.Default.CustomColorScale1.CopyTo(backupColorMap1, 0);
            backupColorMap2 = new string[Properties.Settings.Default.CustomColorScale2.Count];
            Properties.Settings.Default.CustomColorScale2.CopyTo(backupColorMap2, 0);

            KillProcessTreeCheckbox.Checked = Properties.Settings.Default.killChildProcesses;
            ReplaceChecksumCheckBox.Checked = Properties.Settings.Default.ReplaceDataWithChecksum;
            AutoRunCheckBox.Checked = Properties.Settings.Default.AutoRunSimuEnabled;
            copyExecutableCheckBox.Checked = Properties.Settings.Default.CopyExecutableForSimulation;
            DontDeleteExeCopyCheckBox.Checked = Properties.Settings.Default.DontDeleteExeCopy;
            AutoCancelCheckBox.Checked = Properties.Settings.Default.AutoCancelAfterTime;
            AutoCancelTimeFloatTextBox.Value = Properties.Settings.Default.AutoCancelTimeMinutes;
            softkillRadioButton.Checked = Properties.Settings.Default.AutoCancelTimeSoftkill;

            // Settings under tab page "Log Files"
            //---------------------------------
            logsaveinterval.Value = Properties.Settings.Default.Savelog_period;
            MemoryLogCheckBox.Checked = Properties.Settings.Default.MemoryInLog;
            DebugOutputCheckBox.Checked = Properties.Settings.Default.DebugOutput;

            // Settings under tab page "Advanced"
            //---------------------------------
            ShowNonworkingCheckBox_CheckedChanged(this, EventArgs.Empty);
            // copyExecutableCheckBox was already loaded on the Simulation tab above, so this call
            // brings its dependent controls in line with the stored value.
            copyExecutableCheckBox_CheckedChanged(this, EventArgs.Empty);
            // Shows the per-user local application data folder that WinForms derives for this
            // application.
            AppPathLinkLabel.Text = Application.LocalUserAppDataPath;
            // Exactly one of the two radio buttons is checked from the boolean. On save only
            // alwaysPointRadioButton is read, and the other button is implied by it.
            if (Properties.Settings.Default.DecimalSeparatorAlwaysPoint)
            {
                alwaysPointRadioButton.Checked = true;
            }
            else
            {
                notAlwaysPointRadioButton.Checked = true;
            }

            textBoxAdditionalCommandLineArgument.Text = Properties.Settings.Default.AdditionalCommandLineArguments;
            timeInLogCheckBox.Checked = Properties.Settings.Default.TimeInLog;
            // This checkbox's CheckedChanged handler was already called above, before this
            // assignment, and so saw the designer's state. This assignment raises it again only
            // when the stored value differs. The next four lines set the Tol constant points
            // controls directly from the loaded value either way.
            ShowNonworkingCheckBox.Checked = Properties.Settings.Default.ShowNonworkingFeatures;
            TolConstantPointsFloat.Visible = ShowNonworkingCheckBox.Checked;
            TolConstantPointsLabel.Visible = ShowNonworkingCheckBox.Checked;
            TolConstantPointsFloat.Enabled = ShowNonworkingCheckBox.Checked;
            TolConstantPointsLabel.Enabled = ShowNonworkingCheckBox.Checked;
            TolConstantPointsFloat.Value = (float)Properties.Settings.Default.TolConstantPoints;
            Savelog_periodicalyCheckBox.Checked = Properties.Settings.Default.Savelog_periodicaly;

            // Settings under tab page "Visualization"
            //---------------------------------
            paraviewPath.Text = Properties.Settings.Default.ParaviewPath;
            TexteditorPath.Text = Properties.Settings.Default.TexteditorPath;
            VisualToolPath.Text = Properties.Settings.Default.VisualToolPath;
            LineThickNumericField.Value = Properties.Settings.Default.PlotLineThickness;
            CanvasStyleButton.Checked = Properties.Settings.Default.PlotCanvasStyle;
            DiagramGridButton.Checked = Properties.Settings.Default.ShowDiagramGrid;
            AntialiCheckBox.Checked = Properties.Settings.Default.AntialiasingOn;
            BoldAxesButton.Checked = Properties.Settings.Default.ShowBoldAxes;
            allowMaxZoomCheckBox.Checked = Properties.Settings.Default.AllowMaxZooming;
            showAxisDialogCheckBox.Checked = Properties.Settings.Default.GpltShow1DDialog;
            pathStylesTextBox.Text = Properties.Settings.Default.GpltPathStylesheet;
            // The link and content radio buttons are set as a pair from one flag, so exactly one
            // of them is checked.
            styleLinkRadioButton.Checked = Properties.Settings.Default.GpltSeparateStyle;
            styleContentRadioButton.Checked = !styleLinkRadioButton.Checked;
            // The two stylesheet hint labels show only when the linked stylesheet mode is selected
            // and no stylesheet path is set. The path is compared untrimmed, so a path made only
            // of spaces counts as set and hides them.
            StylesheetLabel3.Visible = StylesheetLabel4.Visible = styleLinkRadioButton.Checked && pathStylesTextBox.Text == "";
            gpltLineThickness.Value = (decimal)Properties.Settings.Default.GpltLineThickness;
            gpltBorderThickness.Value = (decimal)Properties.Settings.Default.GpltBorderThickness;
            gpltFontDialog.Font = Properties.Settings.Default.GpltFont;
            // The sample label uses the diagram font's face and style at a fixed 10 pt, while the
            // real size goes into the label text, rounded to whole points.
            gpltSettLabel2.Font = new Font(Properties.Settings.Default.GpltFont.Name,10,Properties.Settings.Default.GpltFont.Style);
            gpltSettLabel2.Text = "Diagram font, " + Properties.Settings.Default.GpltFont.Size.ToString("0") + " pt";
            // Which radio button is checked depends only on whether the lower-cased setting
            // contains the literal substring. subscriptRadioButton is always set to the opposite,
            // so exactly one of the two is checked.
            superscriptRadioButton.Checked = Properties.Settings.Default.GpltSubpscript.ToLower().Contains("noen");
            subscriptRadioButton.Checked = !superscriptRadioButton.Checked;
            gpltKeyCheckBox.Checked = Properties.Settings.Default.GpltKeyEnabled;
            // The boxed option, the font size, two captions and three position combo boxes are
            // visible only while the key is enabled. Their values are still loaded when they are
            // hidden.
            keyBoxedCheckBox.Visible = gpltKeyCheckBox.Checked;
            keyBoxedCheckBox.Checked = Properties.Settings.Default.GpltKeyBoxed;
            gpltKeyFontSize.Visible = gpltKeyCheckBox.Checked;
            gpltKeyFontSize.Value = (decimal)Properties.Settings.Default.GpltKeyFontsize;
            gpltSettLabel4.Visible = gpltKeyCheckBox.Checked;
            gpltSettLabel5.Visible = gpltKeyCheckBox.Checked;
            Pos1ComboBox.Visible = gpltKeyCheckBox.Checked;
            Pos2ComboBox.Visible = gpltKeyCheckBox.Checked;
            Pos3ComboBox.Visible = gpltKeyCheckBox.Checked;
            Pos1ComboBox.SelectedIndex = -1;
            // strings: "Left/Right/Center", "Top/Bottom/Center", "Inside/Outside"
            string[] p = Properties.Settings.Default.GpltKeyPosition.Split(',');
            // The stored key position must contain at least three comma-separated parts, because
            // p[1] and p[2] are read without a length check. Parts are trimmed and compared
            // case-sensitively, so "Right, Top, Inside" selects indices 1, 0 and 0, while "right"
            // or any other unrecognised word leaves that combo box with no selection (-1).
            switch (p[0].Trim())
            {
                case "Left": Pos1ComboBox.SelectedIndex = 0; break;
                case "Right": Pos1ComboBox.SelectedIndex = 1; break;
                case "Center": Pos1ComboBox.SelectedIndex = 2; break;
                default: Pos1ComboBox.SelectedIndex = -1; break;
            }
            switch (p[1].Trim())
            {
                case "Top": Pos2ComboBox.SelectedIndex = 0; break;
                case "Bottom": Pos2ComboBox.SelectedIndex = 1; break;
                case "Center": Pos2ComboBox.SelectedIndex = 2; break;
                default: Pos2ComboBox.SelectedIndex = -1; break;
            }
            switch (p[2].Trim())
            {
                case "Inside": Pos3ComboBox.SelectedIndex = 0; break;
                case "Outside": Pos3ComboBox.SelectedIndex = 1; break;
                default: Pos3ComboBox.SelectedIndex = -1; break;
            }

            // Settings under tab page "Licensing"
            //---------------------------------
            LoadOrUpdateLicenseTab();

            // Settings under tab page "Simulation Process"
            //---------------------------------
            switch (Properties.Settings.Default.SimProcessPriority)
            {
                // Normal maps to index 0 and Idle to 2; every other stored class, such as
                // BelowNormal, High or RealTime, shows as index 1. Because index 1 is saved back
                // as BelowNormal, confirming the dialog turns a stored High into BelowNormal.
                case ProcessPriorityClass.Normal:
                    PriorityComboBox.SelectedIndex = 0;
                    break;
                case ProcessPriorityClass.Idle:
                    PriorityComboBox.SelectedIndex = 2;
                    break;
                default:
                    PriorityComboBox.SelectedIndex = 1;
                    break;
            }
            customCommandLine.Text = Properties.Settings.Default.CustomAdditionalCommandLine;
            customExecutablePath.Text = Properties.Settings.Default.CustomExecutable;
            customDatabasePath.Text = Properties.Settings.Default.DatabaseFile_custom;
            customFolderPath.Text = Properties.Settings.Default.CustomAdditionalFolder;
            customIdentifier.Text = Properties.Settings.Default.IdentifierCustom;
            // The two working-directory radio buttons are set as a pair from one flag; only
            // WDoutputRadioButton is read back on save.
            WDoutputRadioButton.Checked = Properties.Settings.Default.CustomWorkingDirectoryOutput;
            WDexecutableRadioButton.Checked = !WDoutputRadioButton.Checked;
            customOutputFolder.Text = Properties.Settings.Default.CustomOutputFolderName;
        }

        private void OptionsForm_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Closing raises FormClosed, which saves only if DialogResult is OK at that moment. This
        /// handler does not set DialogResult itself.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Save settings in application configuration settings
        /// see evtalio.Properties.Settings.Designer.cs
        /// </summary>
        private void OptionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only OK commits: the control values are copied into the settings object and
            // persisted by Save() at the end of this branch. Any other result, such as Cancel or
            // None, takes the else branch.
            if (this.DialogResult == DialogResult.OK)
            {
                // Settings under tab page "General"
                //---------------------------------
                Properties.Settings.Default.NN3ExeWin = nn3ExeWinTB.Text.Trim();
                Properties.Settings.Default.TELTETORExeWin = teltetorExeWinTB.Text.Trim();
                Properties.Settings.Default.NegfPPExeWin = NegfPPExeWinTB.Text.Trim();
                Properties.Settings.Default.NegfCSharpExeWin = NegfCsharpExeWinTB.Text.Trim();
                Properties.Settings.Default.MSBExecutable = MSBExecutableEdit.Text.Trim();
                Properties.Settings.Default.NN3ExeLin = nn3ExeLinTB.Text.Trim();
                Properties.Settings.Default.TELTETORExeLin = teltetorExeLinTB.Text.Trim();
                Properties.Settings.Default.NegfPPExeLin = NegfPPExeLinTB.Text.Trim();
                Properties.Settings.Default.PythonShell = pythonExecutableEdit.Text.Trim();

                Properties.Settings.Default.LicenseFilennp = textBoxLicenseFilennp.Text.Trim();
                Properties.Settings.Default.LicenseFilenn3 = textBoxLicenseFilenn3.Text.Trim();
                Properties.Settings.Default.LicenseFileMSB = textBoxLicenseFileMSB.Text.Trim();
                Properties.Settings.Default.LicenseFileNEGF = textBoxLicenseFileQCL.Text.Trim();

                Properties.Settings.Default.DatabaseFile_galralia = textBoxDatabase_galralia.Text.Trim();
                Properties.Settings.Default.DatabaseFile_teltetor = textBoxDatabase_teltetor.Text.Trim();
                Properties.Settings.Default.DatabaseFile_MSB = textBoxDatabase_MSB.Text.Trim();
                Properties.Settings.Default.DatabaseFile_NEGFCSharp = NegfCsharpDtbaseTB.Text.Trim();
                Properties.Settings.Default.DatabaseFile_NEGFpp = NegfPPDtbaseTB.Text.Trim();

                Properties.Settings.Default.UsePPVrsnOfNegfExe = useNegfPPVrsCheckBox.Checked;
                Properties.Settings.Default.UseTeltetorForMSB = useTeltetorForMsbCheckBox.Checked;

                Properties.Settings.Default.SimOutput = simOutputEdit.Text.Trim();

                Properties.Settings.Default.TimeInLog = timeInLogCheckBox.Checked;
                Properties.Settings.Default.Savelog_periodicaly = Savelog_periodicalyCheckBox.Checked;
                // NumericUpDown values are decimals, and these int casts truncate any fractional
                // part toward zero.
                Properties.Settings.Default.Savelog_period = (int)logsaveinterval.Value;
                Properties.Settings.Default.MemoryInLog = MemoryLogCheckBox.Checked;
                Properties.Settings.Default.IncludeDateInOutputFolderName = IncludeDateInOutputFolderNameCheckbox.Checked;
                // Unlike the paths, the command-line argument text is stored untrimmed, as are
                // CustomAdditionalCommandLine and CustomAdditionalFolder below, so spaces at
                // either end are kept.
                Properties.Settings.Default.AdditionalCommandLineArguments = textBoxAdditionalCommandLineArgument.Text;
                Properties.Settings.Default.MaxSimThreads = (int)maxSimThreadsEdit.Value;
                Properties.Settings.Default.MaxThreadsPerSim = (int)maxThreadsPerSimEdit.Value;
                Properties.Settings.Default.SimThreadLocked = lockSimControls.Checked;
                Properties.Settings.Default.killChildProcesses = KillProcessTreeCheckbox.Checked;
                Properties.Settings.Default.ShowNonworkingFeatures = ShowNonworkingCheckBox.Checked;
                Properties.Settings.Default.DecimalSeparatorAlwaysPoint = alwaysPointRadioButton.Checked;
                Properties.Settings.Default.ReplaceDataWithChecksum = ReplaceChecksumCheckBox.Checked;
                Properties.Settings.Default.CopyExecutableForSimulation = copyExecutableCheckBox.Checked;
                Properties.Settings.Default.DontDeleteExeCopy = DontDeleteExeCopyCheckBox.Checked;
                Properties.Settings.Default.AutoCancelAfterTime = AutoCancelCheckBox.Checked;
                Properties.Settings.Default.AutoCancelTimeMinutes = AutoCancelTimeFloatTextBox.Value;
                Properties.Settings.Default.AutoCancelTimeSoftkill = softkillRadioButton.Checked;
                Properties.Settings.Default.AutoRunSimuEnabled = AutoRunCheckBox.Checked;
                Properties.Settings.Default.DebugOutput = DebugOutputCheckBox.Checked;

                // Settings under tab page "Editor"
                //---------------------------------
                Properties.Settings.Default.TabKeySpaces = (Int32)tabSpacesNumericUpDown.Value;
                Properties.Settings.Default.TabReplaceWithSpaces = replacetabwithspacesbox.Checked;
                Properties.Settings.Default.SyntaxHighDefaultEnabled = defaultSyntaxHighlightCheckBox.Checked;
                Properties.Settings.Default.Keywordhelp = keywordcheckbox.Checked;
                // The editor font is taken from the label, which the constructor set from
                // MonospaceFont. A different font reaches the setting only if the label's Font was
                // changed while the dialog was open.
                Properties.Settings.Default.MonospaceFont = EditorFontLabel.Font;
                // SaveSHGroupBox here and setGnuplotSettings below both run before Save(), so any
                // settings they assign are persisted together with the values written in this
                // branch.
                SaveSHGroupBox();
                
                // Settings under tab page "Simulation"
                //---------------------------------
                Properties.Settings.Default.ConsiderTxtAsData = ConsiderTxtAsDataCheckBox.Checked;
                Properties.Settings.Default.TolConstantPoints = (float)TolConstantPointsFloat.Value;
                Properties.Settings.Default.UseOutputDelay = useOutputDelayCheckBox.Checked;
                Properties.Settings.Default.OutputDelayValue = (int)(outputDelayNumeric.Value * 1000m);
                Properties.Settings.Default.OverwriteSimulationOutput = overwriteSimulationCheckBox.Checked;
                Properties.Settings.Default.CleanOverwriteSimOut = cleanOverwriteCheckBox.Checked;

                // Settings under tab page "Visualization"
                //---------------------------------
                Properties.Settings.Default.PlotLineThickness = LineThickNumericField.Value;
                Properties.Settings.Default.PlotCanvasStyle = CanvasStyleButton.Checked;
                Properties.Settings.Default.ShowDiagramGrid = DiagramGridButton.Checked;
                Properties.Settings.Default.AntialiasingOn = AntialiCheckBox.Checked;
                Properties.Settings.Default.ShowBoldAxes = BoldAxesButton.Checked;
                Properties.Settings.Default.AllowMaxZooming = allowMaxZoomCheckBox.Checked;

                // Only the name entry of each colour list is written here: RemoveAt(0) followed by
                // Insert(0, ...) replaces entry 0 with the trimmed name and keeps the colour
                // entries in place. A blank name leaves the existing name unchanged instead of
                // storing an empty one.
                if (nameColMap1TextF.Text.Trim() != "")
                {
                    Properties.Settings.Default.CustomColorScale1.RemoveAt(0);
                    Properties.Settings.Default.CustomColorScale1.Insert(0, nameColMap1TextF.Text.Trim());
                }
                if (nameColMap2TextF.Text.Trim() != "")
                {
                    Properties.Settings.Default.CustomColorScale2.RemoveAt(0);
                    Properties.Settings.Default.CustomColorScale2.Insert(0, nameColMap2TextF.Text.Trim());
                }

                Properties.Settings.Default.ParaviewPath = paraviewPath.Text.Trim();
                Properties.Settings.Default.TexteditorPath = TexteditorPath.Text.Trim();
                Properties.Settings.Default.VisualToolPath = VisualToolPath.Text.Trim();
                setGnuplotSettings();
                Properties.Settings.Default.GpltShow1DDialog = showAxisDialogCheckBox.Checked;

                // Settings under tab page "Simulation Process Priority"
                //---------------------------------
                switch (PriorityComboBox.SelectedIndex)
                {
                    // Indices 0, 1 and 2 map to Normal, BelowNormal and Idle, the inverse of the
                    // constructor's mapping. An index outside 0 to 2, such as -1 for no selection,
                    // leaves the stored priority unchanged.
                    case 0:
                        Properties.Settings.Default.SimProcessPriority = ProcessPriorityClass.Normal;
                        break;
                    case 1:
                        Properties.Settings.Default.SimProcessPriority = ProcessPriorityClass.BelowNormal;
                        break;
                    case 2:
                        Properties.Settings.Default.SimProcessPriority = ProcessPriorityClass.Idle;
                        break;
                }
                Properties.Settings.Default.CustomAdditionalCommandLine = customCommandLine.Text;
                Properties.Settings.Default.CustomExecutable = customExecutablePath.Text.Trim();
                Properties.Settings.Default.DatabaseFile_custom = customDatabasePath.Text.Trim();
                Properties.Settings.Default.CustomAdditionalFolder = customFolderPath.Text;
                Properties.Settings.Default.CustomOutputFolderName = customOutputFolder.Text.Trim();
                Properties.Settings.Default.IdentifierCustom = customIdentifier.Text.Trim();
                Properties.Settings.Default.CustomWorkingDirectoryOutput=WDoutputRadioButton.Checked;
                // Save() writes the user-scoped settings to disk. Without it, the assignments
                // above would last only until the application exits.
                Properties.Settings.Default.Save();
            }
            else
            {
                // Restore the colour maps when Cancel was pressed.
                Properties.Settings.Default.CustomColorScale1.Clear();
                // Clear followed by AddRange replaces the contents of the existing list objects,
                // restoring both the name entry and the colours as they were at construction.
                // Save() is not called on this path.
                Properties.Settings.Default.CustomColorScale1.AddRange(backupColorMap1);
                Properties.Settings.Default.CustomColorScale2.Clear();
                Properties.Settings.Default.CustomColorScale2.AddRange(backupColorMap2);
            }
        }
        /// <summary>
        /// Copies the four licence paths from settings into their text boxes. For each non-empty
        /// path, it shows the licence type that mainForm1 holds for that product, both as label
        /// text and as the group box background colour. licChanges is reset to false before the
        /// display is updated.
        /// </summary>
        private void LoadOrUpdateLicenseTab()
        {
            // settings and configuration variables are updated first when options form loads on its own accord
            // stored locally already because they are live in vars, but not pushed to app settings yet
            textBoxLicenseFilennp.Text =Properties.Settings.Default.LicenseFilennp;
            textBoxLicenseFilenn3.Text =Properties.Settings.Default.LicenseFilenn3;
            textBoxLicenseFileMSB.Text =Properties.Settings.Default.LicenseFileMSB;
            textBoxLicenseFileQCL.Text =Properties.Settings.Default.LicenseFileNEGF;


            licChanges = false;
            // update graphics
            if (textBoxLicenseFilennp.Text != "")
            {
                // The label text is looked up in LicenseFileTypeDisplay by the enum's integer
                // value, so that array needs an entry for every LicenseFileType value used. An
                // empty path leaves both the label and the colour as they were.
                labelValidityTELTETOR.Text = LicenseChecker.LicenseFileTypeDisplay[(int)mainForm1.LicVersionTELTETOR];
                switch (mainForm1.LicVersionTELTETOR)
                {
                    // The colour groups are: none is MistyRose; unverified and oldtxt are
                    // Transparent; freeTest and evaluation are PowderBlue; standard, education and
                    // professional are Honeydew. A value not listed leaves the background
                    // unchanged, and the three blocks below repeat this pattern for the other
                    // products.
                    case LicenseFileType.none: groupBoxLicenseTELTETOR.BackColor = Color.MistyRose; break;
                    case LicenseFileType.unverified: groupBoxLicenseTELTETOR.BackColor = Color.Transparent; break;
                    case LicenseFileType.oldtxt: groupBoxLicenseTELTETOR.BackColor = Color.Transparent; break;
                    case LicenseFileType.freeTest: groupBoxLicenseTELTETOR.BackColor = Color.PowderBlue; break;
                    case LicenseFileType.evaluation: groupBoxLicenseTELTETOR.BackColor = Color.PowderBlue; break;
                    case LicenseFileType.standard: groupBoxLicenseTELTETOR.BackColor = Color.Honeydew; break;
                    case LicenseFileType.education: groupBoxLicenseTELTETOR.BackColor = Color.Honeydew; break;
                    case LicenseFileType.professional: groupBoxLicenseTELTETOR.BackColor = Color.Honeydew; break;
                }
            }
            if (textBoxLicenseFilenn3.Text != "")
            {
                // The nn3 path box governs the GALRALIA display, just as the nnp box above governs
                // TELTETOR and the QCL box below governs NEGF.
                labelValidityGALRALIA.Text = LicenseChecker.LicenseFileTypeDisplay[(int)mainForm1.LicVersionGALRALIA];
                switch (mainForm1.LicVersionGALRALIA)
                {
                    case LicenseFileType.none: groupBoxLicenseGALRALIA.BackColor = Color.MistyRose; break;
                    case LicenseFileType.unverified: groupBoxLicenseGALRALIA.BackColor = Color.Transparent; break;
                    case LicenseFileType.oldtxt: groupBoxLicenseGALRALIA.BackColor = Color.Transparent; break;
                    case LicenseFileType.freeTest: groupBoxLicenseGALRALIA.BackColor = Color.PowderBlue; break;
                    case LicenseFileType.evaluation: groupBoxLicenseGALRALIA.BackColor = Color.PowderBlue; break;
                    case LicenseFileType.standard: groupBoxLicenseGALRALIA.BackColor = Color.Honeydew; break;
                    case LicenseFileType.education: groupBoxLicenseGALRALIA.BackColor = Color.Honeydew; break;
                    case LicenseFileType.professional: groupBoxLicenseGALRALIA.BackColor = Color.Honeydew; break;
                }
            }
            if (textBoxLicenseFileMSB.Text != "")
            {
                labelValidityMSB.Text = LicenseChecker.LicenseFileTypeDisplay[(int)mainForm1.LicVersionMSB];
                switch (mainForm1.LicVersionMSB)
                {
                    case LicenseFileType.none: groupBoxLicenseMSB.BackColor = Color.MistyRose; break;
                    case LicenseFileType.unverified: groupBoxLicenseMSB.BackColor = Color.Transparent; break;
                    case LicenseFileType.oldtxt: groupBoxLicenseMSB.BackColor = Color.Transparent; break;
                    case LicenseFileType.freeTest: groupBoxLicenseMSB.BackColor = Color.PowderBlue; break;
                    case LicenseFileType.evaluation: groupBoxLicenseMSB.BackColor = Color.PowderBlue; break;
                    case LicenseFileType.standard: groupBoxLicenseMSB.BackColor = Color.Honeydew; break;
                    case LicenseFileType.education: groupBoxLicenseMSB.BackColor = Color.Honeydew; break;
                    case LicenseFileType.professional: groupBoxLicenseMSB.BackColor = Color.Honeydew; break;
                }
            }
            if (textBoxLicenseFileQCL.Text != "")
            {
                labelValidityQCL.Text = LicenseChecker.LicenseFileTypeDisplay[(int)mainForm1.LicVersionNEGF];
                switch (mainForm1.LicVersionNEGF)
                {
                    case LicenseFileType.none: groupBoxLicenseQCL.BackColor = Color.MistyRose; break;
                    case LicenseFileType.unverified: groupBoxLicenseQCL.BackColor = Color.Transparent; break;
                    case LicenseFileType.oldtxt: groupBoxLicenseQCL.BackColor = Color.Transparent; break;
                    case LicenseFileType.freeTest: groupBoxLicenseQCL.BackColor = Color.PowderBlue; break;
                    case LicenseFileType.evaluation: groupBoxLicenseQCL.BackColor = Color.PowderBlue; break;
                    case LicenseFileType.standard: groupBoxLicenseQCL.BackColor = Color.Honeydew; break;
                    case LicenseFileType.education: groupBoxLicenseQCL.BackColor = Color.Honeydew; break;
                    case LicenseFileType.professional: groupBoxLicenseQCL.BackColor = Color.Honeydew; break;
                }
            }

        }
        /// <summary>
        /// Sets the background colours of the sixteen syntax highlight buttons from the stored
        /// collection, one entry per button in order.
        /// </summary>
        private void LoadSHGroupBox()
        {
            // A null collection or one with fewer than 16 entries is replaced through
            // EditorControl.InitializeSyntaxColors before any index is read, because indices 0 to
            // 15 are read unconditionally below. Entries beyond the sixteenth are ignored.
            if (Properties.Settings.Default.SyntaxHlgthColorCollection==null ||
                Properties.Settings.Default.SyntaxHlgthColorCollection.Count < 16)
            { //if it fails, restore rule text
                EditorControl.InitializeSyntaxColors();
            }

            // ColorTranslator.FromHtml parses each string as an HTML colour, accepting forms such
            // as #RRGGBB or a known colour name. A string it cannot parse raises an exception
            // here.
            shButton1.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[0]);
            shButton2.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[1]);
            shButton3.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[2]);
            shButton4.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[3]);
            shButton5.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[4]);
            shButton6.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[5]);
            shButton7.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[6]);
            shButton8.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[7]);
            shButton9.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[8]);
            shButton10.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[9]);
            shButton11.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[10]);
            shButton12.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[11]);
            shButton13.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[12]);
            shButton14.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[13]);
            shButton15.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[14]);
            shButton16.BackColor = System.Drawing.ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[15]);
        }
    }
}
