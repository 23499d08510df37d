namespace evtalio
{
	public partial class OptionsForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.buttonDatabasesCancel = new System.Windows.Forms.Button();
			this.buttonDatabasesOK = new System.Windows.Forms.Button();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.openFileDialogLicense = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogLicenseMSB = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogDatabase_galralia = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogDatabase_MSB = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogDatabase_teltetor = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogDatabase_NEGF = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogLicenseQCL = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogLicensenn3 = new System.Windows.Forms.OpenFileDialog();
			this.condorFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.GnuplotGroupBox = new System.Windows.Forms.GroupBox();
			this.showAxisDialogCheckBox = new System.Windows.Forms.CheckBox();
			this.GnuplotSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.gpltFontButton = new System.Windows.Forms.Button();
			this.Pos3ComboBox = new System.Windows.Forms.ComboBox();
			this.Pos2ComboBox = new System.Windows.Forms.ComboBox();
			this.Pos1ComboBox = new System.Windows.Forms.ComboBox();
			this.createStylesButton = new System.Windows.Forms.Button();
			this.gpltSettLabel5 = new System.Windows.Forms.Label();
			this.keyBoxedCheckBox = new System.Windows.Forms.CheckBox();
			this.gpltSettLabel4 = new System.Windows.Forms.Label();
			this.gpltKeyFontSize = new System.Windows.Forms.NumericUpDown();
			this.gpltSettLabel3 = new System.Windows.Forms.Label();
			this.gpltBorderThickness = new System.Windows.Forms.NumericUpDown();
			this.gpltKeyCheckBox = new System.Windows.Forms.CheckBox();
			this.superscriptRadioButton = new System.Windows.Forms.RadioButton();
			this.subscriptRadioButton = new System.Windows.Forms.RadioButton();
			this.gpltSettLabel2 = new System.Windows.Forms.Label();
			this.gpltSettLabel1 = new System.Windows.Forms.Label();
			this.gpltLineThickness = new System.Windows.Forms.NumericUpDown();
			this.StylesheetGroupBox = new System.Windows.Forms.GroupBox();
			this.StylesheetLabel4 = new System.Windows.Forms.Label();
			this.StylesheetLabel3 = new System.Windows.Forms.Label();
			this.styleLinkRadioButton = new System.Windows.Forms.RadioButton();
			this.styleContentRadioButton = new System.Windows.Forms.RadioButton();
			this.pathStylesButton = new System.Windows.Forms.Button();
			this.StylesheetLabel2 = new System.Windows.Forms.Label();
			this.pathStylesTextBox = new System.Windows.Forms.TextBox();
			this.StylesheetLabel1 = new System.Windows.Forms.Label();
			this.pathGnuplotNNDocu = new System.Windows.Forms.LinkLabel();
			this.pathGnuplotOrig = new System.Windows.Forms.LinkLabel();
			this.infoLabel2 = new System.Windows.Forms.Label();
			this.infoLabel = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.TolConstantPointsLabel = new System.Windows.Forms.Label();
			this.AutoRunCheckBox = new System.Windows.Forms.CheckBox();
			this.softkillRadioButton = new System.Windows.Forms.RadioButton();
			this.killRadioButton = new System.Windows.Forms.RadioButton();
			this.label17 = new System.Windows.Forms.Label();
			this.Savelog_periodicalyCheckBox = new System.Windows.Forms.CheckBox();
			this.timeInLogCheckBox = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.AppPathLinkLabel = new System.Windows.Forms.LinkLabel();
			this.AppPathLabel = new System.Windows.Forms.Label();
			this.DebugOutputCheckBox = new System.Windows.Forms.CheckBox();
			this.MemoryLogCheckBox = new System.Windows.Forms.CheckBox();
			this.DontDeleteExeCopyCheckBox = new System.Windows.Forms.CheckBox();
			this.AutoCancelCheckBox = new System.Windows.Forms.CheckBox();
			this.copyExecutableCheckBox = new System.Windows.Forms.CheckBox();
			this.ReplaceChecksumCheckBox = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.notAlwaysPointRadioButton = new System.Windows.Forms.RadioButton();
			this.alwaysPointRadioButton = new System.Windows.Forms.RadioButton();
			this.ShowNonworkingCheckBox = new System.Windows.Forms.CheckBox();
			this.TolConstantPointsFloat = new ScienceKit.FloatTextBox();
			this.logsaveinterval = new ScienceKit.FloatTextBox();
			this.AutoCancelTimeFloatTextBox = new ScienceKit.FloatTextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.ApplyOutputViewButton = new System.Windows.Forms.Button();
			this.colorMapGroupBox = new System.Windows.Forms.GroupBox();
			this.colorMap2Box = new System.Windows.Forms.GroupBox();
			this.nameColMap2Label = new System.Windows.Forms.Label();
			this.nameColMap2TextF = new System.Windows.Forms.TextBox();
			this.nofColors2Label = new System.Windows.Forms.Label();
			this.nofColors2NumericF = new System.Windows.Forms.NumericUpDown();
			this.colorMap1Box = new System.Windows.Forms.GroupBox();
			this.nameColMap1Label = new System.Windows.Forms.Label();
			this.nameColMap1TextF = new System.Windows.Forms.TextBox();
			this.nofColors1Label = new System.Windows.Forms.Label();
			this.nofColors1NumericF = new System.Windows.Forms.NumericUpDown();
			this.simOutputGroupBox = new System.Windows.Forms.GroupBox();
			this.cleanOverwriteCheckBox = new System.Windows.Forms.CheckBox();
			this.IncludeDateInOutputFolderNameCheckbox = new System.Windows.Forms.CheckBox();
			this.overwriteSimulationCheckBox = new System.Windows.Forms.CheckBox();
			this.UpdateOptionsGroupBox = new System.Windows.Forms.GroupBox();
			this.outputDelayNumeric = new System.Windows.Forms.NumericUpDown();
			this.outputDelayLabel1 = new System.Windows.Forms.Label();
			this.useOutputDelayCheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayOptionsGroupBox = new System.Windows.Forms.GroupBox();
			this.AllowMaxZoomWarning = new System.Windows.Forms.Label();
			this.ConsiderTxtAsDataCheckBox = new System.Windows.Forms.CheckBox();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.BoldAxesButton = new System.Windows.Forms.ToolStripButton();
			this.boldAxesLabel = new System.Windows.Forms.ToolStripLabel();
			this.allowMaxZoomCheckBox = new System.Windows.Forms.CheckBox();
			this.AntialiCheckBox = new System.Windows.Forms.CheckBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.DiagramGridButton = new System.Windows.Forms.ToolStripButton();
			this.DiagramGridLabel = new System.Windows.Forms.ToolStripLabel();
			this.DiagramStyleInfoLabel = new System.Windows.Forms.Label();
			this.DiagramStyleToolStrip = new System.Windows.Forms.ToolStrip();
			this.CanvasStyleButton = new System.Windows.Forms.ToolStripButton();
			this.CanvasStyleLabel = new System.Windows.Forms.ToolStripLabel();
			this.LineThickLabel = new System.Windows.Forms.Label();
			this.LineThickNumericField = new System.Windows.Forms.NumericUpDown();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.ApplyEditorButton = new System.Windows.Forms.Button();
			this.defaultSyntaxHighlightCheckBox = new System.Windows.Forms.CheckBox();
			this.syntaxHighlightingGroupBox = new System.Windows.Forms.GroupBox();
			this.shButton16 = new System.Windows.Forms.Button();
			this.shLabel11 = new System.Windows.Forms.Label();
			this.shButton15 = new System.Windows.Forms.Button();
			this.shLabel10 = new System.Windows.Forms.Label();
			this.shButton14 = new System.Windows.Forms.Button();
			this.shLabel9 = new System.Windows.Forms.Label();
			this.shButton13 = new System.Windows.Forms.Button();
			this.shLabel15 = new System.Windows.Forms.Label();
			this.shButton12 = new System.Windows.Forms.Button();
			this.shLabel14 = new System.Windows.Forms.Label();
			this.shButton11 = new System.Windows.Forms.Button();
			this.shLabel13 = new System.Windows.Forms.Label();
			this.shButton10 = new System.Windows.Forms.Button();
			this.shLabel12 = new System.Windows.Forms.Label();
			this.shButton9 = new System.Windows.Forms.Button();
			this.shLabel16 = new System.Windows.Forms.Label();
			this.shButton8 = new System.Windows.Forms.Button();
			this.shLabel8 = new System.Windows.Forms.Label();
			this.shButton7 = new System.Windows.Forms.Button();
			this.shLabel7 = new System.Windows.Forms.Label();
			this.shButton6 = new System.Windows.Forms.Button();
			this.shLabel6 = new System.Windows.Forms.Label();
			this.shButton5 = new System.Windows.Forms.Button();
			this.shLabel5 = new System.Windows.Forms.Label();
			this.shButton4 = new System.Windows.Forms.Button();
			this.shLabel4 = new System.Windows.Forms.Label();
			this.shButton3 = new System.Windows.Forms.Button();
			this.shLabel3 = new System.Windows.Forms.Label();
			this.shButton2 = new System.Windows.Forms.Button();
			this.shLabel2 = new System.Windows.Forms.Label();
			this.shButton1 = new System.Windows.Forms.Button();
			this.shLabel1 = new System.Windows.Forms.Label();
			this.shResetButton = new System.Windows.Forms.Button();
			this.keywordcheckbox = new System.Windows.Forms.CheckBox();
			this.replacetabwithspacesbox = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tabSpacesNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.button8 = new System.Windows.Forms.Button();
			this.EditorFontLabel = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.LicensesTab = new System.Windows.Forms.TabPage();
			this.ApplyLicensesButton = new System.Windows.Forms.Button();
			this.groupBoxLicenseGALRALIA = new System.Windows.Forms.GroupBox();
			this.labelValidityGALRALIA = new System.Windows.Forms.Label();
			this.buttonLicensenn3 = new System.Windows.Forms.Button();
			this.textBoxLicenseFilenn3 = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.groupBoxLicenseMSB = new System.Windows.Forms.GroupBox();
			this.labelValidityMSB = new System.Windows.Forms.Label();
			this.buttonLicenseFileMSB = new System.Windows.Forms.Button();
			this.textBoxLicenseFileMSB = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBoxLicenseQCL = new System.Windows.Forms.GroupBox();
			this.labelValidityQCL = new System.Windows.Forms.Label();
			this.buttonLicenseFileQCL = new System.Windows.Forms.Button();
			this.textBoxLicenseFileQCL = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.groupBoxLicenseTELTETOR = new System.Windows.Forms.GroupBox();
			this.labelValidityTELTETOR = new System.Windows.Forms.Label();
			this.buttonLicenseFilennp = new System.Windows.Forms.Button();
			this.textBoxLicenseFilennp = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.NegfPPDtbaseButton = new System.Windows.Forms.Button();
			this.NegfPPDtbaseTB = new System.Windows.Forms.TextBox();
			this.NegfPPDtbaseLabel = new System.Windows.Forms.Label();
			this.NegfCsharpDtbaseButton = new System.Windows.Forms.Button();
			this.NegfCsharpDtbaseTB = new System.Windows.Forms.TextBox();
			this.NegfCsharpDtbaseLabel = new System.Windows.Forms.Label();
			this.groupBox_database_teltetor = new System.Windows.Forms.GroupBox();
			this.buttonDatabase_teltetor = new System.Windows.Forms.Button();
			this.textBoxDatabase_teltetor = new System.Windows.Forms.TextBox();
			this.label_database_teltetor = new System.Windows.Forms.Label();
			this.groupBox_database_MSB = new System.Windows.Forms.GroupBox();
			this.buttonDatabase_MSB = new System.Windows.Forms.Button();
			this.textBoxDatabase_MSB = new System.Windows.Forms.TextBox();
			this.label_database_MSB = new System.Windows.Forms.Label();
			this.groupBox_database_galralia = new System.Windows.Forms.GroupBox();
			this.buttonDatabase_galralia = new System.Windows.Forms.Button();
			this.textBoxDatabase_galralia = new System.Windows.Forms.TextBox();
			this.label_database_galralia = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label11 = new System.Windows.Forms.Label();
			this.PriorityComboBox = new System.Windows.Forms.ComboBox();
			this.groupSimProperties = new System.Windows.Forms.GroupBox();
			this.label77 = new System.Windows.Forms.Label();
			this.maxThreadsPerSimEdit = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.maxSimThreadsEdit = new System.Windows.Forms.NumericUpDown();
			this.lockSimControls = new System.Windows.Forms.CheckBox();
			this.groupBoxOutputFolder = new System.Windows.Forms.GroupBox();
			this.simOutputEdit = new System.Windows.Forms.TextBox();
			this.buttonOutputFolder = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.executablesTab = new System.Windows.Forms.TabPage();
			this.useTeltetorForMsbCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBoxAdditionalCommandLineArgument = new System.Windows.Forms.GroupBox();
			this.textBoxAdditionalCommandLineArgument = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBoxpelrerelNEGF = new System.Windows.Forms.GroupBox();
			this.useNegfPPVrsCheckBox = new System.Windows.Forms.CheckBox();
			this.NegfCsharpExeWinButton = new System.Windows.Forms.Button();
			this.NegfCsharpExeWinTB = new System.Windows.Forms.TextBox();
			this.NegfCsharpExeWinLabel = new System.Windows.Forms.Label();
			this.NegfPPExeLinButton = new System.Windows.Forms.Button();
			this.NegfPPExeLinTB = new System.Windows.Forms.TextBox();
			this.NegfPPExeLinLabel = new System.Windows.Forms.Label();
			this.NegfPPExeWinButton = new System.Windows.Forms.Button();
			this.NegfPPExeWinTB = new System.Windows.Forms.TextBox();
			this.NegfPPExeWinLabel = new System.Windows.Forms.Label();
			this.groupBoxpelrerelMSB = new System.Windows.Forms.GroupBox();
			this.buttonMSB = new System.Windows.Forms.Button();
			this.MSBExecutableEdit = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBoxpelrerel3 = new System.Windows.Forms.GroupBox();
			this.nn3ExeLinButton = new System.Windows.Forms.Button();
			this.nn3ExeLinTB = new System.Windows.Forms.TextBox();
			this.nn3ExeLinLabel = new System.Windows.Forms.Label();
			this.nn3ExeWinButton = new System.Windows.Forms.Button();
			this.nn3ExeWinTB = new System.Windows.Forms.TextBox();
			this.nn3ExeWinLabel = new System.Windows.Forms.Label();
			this.groupBoxpelrerelplus = new System.Windows.Forms.GroupBox();
			this.teltetorExeLinButton = new System.Windows.Forms.Button();
			this.teltetorExeLinTB = new System.Windows.Forms.TextBox();
			this.teltetorExeLinLabel = new System.Windows.Forms.Label();
			this.teltetorExeWinButton = new System.Windows.Forms.Button();
			this.teltetorExeWinTB = new System.Windows.Forms.TextBox();
			this.teltetorExeWinLabel = new System.Windows.Forms.Label();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.customOutputFolder = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.infoOnWorkingDirectoryExe = new System.Windows.Forms.Button();
			this.WDexecutableRadioButton = new System.Windows.Forms.RadioButton();
			this.WDoutputRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.customIdentifier = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label25 = new System.Windows.Forms.Label();
			this.customCommandLine = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.customFolderBrowseButton = new System.Windows.Forms.Button();
			this.customFolderPath = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.customDatabaseBrowseButton = new System.Windows.Forms.Button();
			this.customDatabasePath = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.customExeBrowseButton = new System.Windows.Forms.Button();
			this.customExecutablePath = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.ExportGroupBox = new System.Windows.Forms.GroupBox();
			this.ExportInfoLabel = new System.Windows.Forms.Label();
			this.VisualToolGroupBox = new System.Windows.Forms.GroupBox();
			this.VisualToolFormatLabel = new System.Windows.Forms.Label();
			this.VisualToolOpenButton = new System.Windows.Forms.Button();
			this.VisualToolPathLabel = new System.Windows.Forms.Label();
			this.VisualToolPath = new System.Windows.Forms.TextBox();
			this.VisualToolInfoLabel = new System.Windows.Forms.Label();
			this.TexteditorGroupBox = new System.Windows.Forms.GroupBox();
			this.TexteditorFormatLabel = new System.Windows.Forms.Label();
			this.TexteditorOpenButton = new System.Windows.Forms.Button();
			this.TexteditorPathLabel = new System.Windows.Forms.Label();
			this.TexteditorPath = new System.Windows.Forms.TextBox();
			this.TextEditorInfoLabel = new System.Windows.Forms.Label();
			this.ParaviewGroupBox = new System.Windows.Forms.GroupBox();
			this.ParaviewFormatLabel = new System.Windows.Forms.Label();
			this.paraviewOpenButton = new System.Windows.Forms.Button();
			this.ParaviewPathLabel = new System.Windows.Forms.Label();
			this.paraviewPath = new System.Windows.Forms.TextBox();
			this.ParaviewInfoLabel = new System.Windows.Forms.Label();
			this.groupBoxPython = new System.Windows.Forms.GroupBox();
			this.buttonPython = new System.Windows.Forms.Button();
			this.pythonExecutableEdit = new System.Windows.Forms.TextBox();
			this.labelPy = new System.Windows.Forms.Label();
			this.fontDialog2 = new System.Windows.Forms.FontDialog();
			this.gpltFontDialog = new System.Windows.Forms.FontDialog();
			this.openGpltStyleFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogPythonExe = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogExecutable_custom = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogDatabase_custom = new System.Windows.Forms.OpenFileDialog();
			this.infoOnWorkingDirectory = new System.Windows.Forms.ToolTip(this.components);
			this.folderBrowserDialog_custom = new System.Windows.Forms.FolderBrowserDialog();
			this.outputDelayToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipZoomWarning = new System.Windows.Forms.ToolTip(this.components);
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.KillProcessTreeCheckbox = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.GnuplotGroupBox.SuspendLayout();
			this.GnuplotSettingsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gpltKeyFontSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gpltBorderThickness).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gpltLineThickness).BeginInit();
			this.StylesheetGroupBox.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.colorMapGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nofColors2NumericF).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nofColors1NumericF).BeginInit();
			this.simOutputGroupBox.SuspendLayout();
			this.UpdateOptionsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.outputDelayNumeric).BeginInit();
			this.DisplayOptionsGroupBox.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.DiagramStyleToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.LineThickNumericField).BeginInit();
			this.tabPage4.SuspendLayout();
			this.syntaxHighlightingGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.tabSpacesNumericUpDown).BeginInit();
			this.LicensesTab.SuspendLayout();
			this.groupBoxLicenseGALRALIA.SuspendLayout();
			this.groupBoxLicenseMSB.SuspendLayout();
			this.groupBoxLicenseQCL.SuspendLayout();
			this.groupBoxLicenseTELTETOR.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox_database_teltetor.SuspendLayout();
			this.groupBox_database_MSB.SuspendLayout();
			this.groupBox_database_galralia.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupSimProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.maxThreadsPerSimEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.maxSimThreadsEdit).BeginInit();
			this.groupBoxOutputFolder.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.executablesTab.SuspendLayout();
			this.groupBoxAdditionalCommandLineArgument.SuspendLayout();
			this.groupBoxpelrerelNEGF.SuspendLayout();
			this.groupBoxpelrerelMSB.SuspendLayout();
			this.groupBoxpelrerel3.SuspendLayout();
			this.groupBoxpelrerelplus.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.ExportGroupBox.SuspendLayout();
			this.VisualToolGroupBox.SuspendLayout();
			this.TexteditorGroupBox.SuspendLayout();
			this.ParaviewGroupBox.SuspendLayout();
			this.groupBoxPython.SuspendLayout();
			this.SuspendLayout();
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.Description = "Choose simulation output folder (Be careful because simulation output can exceed 1 GB!):";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "exe";
			this.openFileDialog1.Filter = "Executable files|*.exe;*.bat|All files|*.*";
			// 
			// buttonDatabasesCancel
			// 
			this.buttonDatabasesCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonDatabasesCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonDatabasesCancel.Location = new System.Drawing.Point(407, 8);
			this.buttonDatabasesCancel.Name = "buttonDatabasesCancel";
			this.buttonDatabasesCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonDatabasesCancel.TabIndex = 14;
			this.buttonDatabasesCancel.Text = "Cancel";
			this.buttonDatabasesCancel.UseVisualStyleBackColor = true;
			this.buttonDatabasesCancel.Click += new System.EventHandler(this.button1_Click);
			// 
			// buttonDatabasesOK
			// 
			this.buttonDatabasesOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonDatabasesOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonDatabasesOK.Location = new System.Drawing.Point(326, 8);
			this.buttonDatabasesOK.Name = "buttonDatabasesOK";
			this.buttonDatabasesOK.Size = new System.Drawing.Size(75, 23);
			this.buttonDatabasesOK.TabIndex = 13;
			this.buttonDatabasesOK.Text = "OK";
			this.buttonDatabasesOK.UseVisualStyleBackColor = true;
			this.buttonDatabasesOK.Click += new System.EventHandler(this.button1_Click);
			// 
			// fontDialog1
			// 
			this.fontDialog1.AllowVerticalFonts = false;
			this.fontDialog1.FontMustExist = true;
			this.fontDialog1.ShowEffects = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonDatabasesOK);
			this.panel1.Controls.Add(this.buttonDatabasesCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(6, 627);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(485, 38);
			this.panel1.TabIndex = 1;
			// 
			// openFileDialogLicense
			// 
			this.openFileDialogLicense.DefaultExt = "lic";
			this.openFileDialogLicense.Filter = "License files|*.lic;*.txt|Old license files|*.dat|All files|*.*";
			this.openFileDialogLicense.Title = "Choose license file for pelrerel++ software";
			// 
			// openFileDialogLicenseMSB
			// 
			this.openFileDialogLicenseMSB.DefaultExt = "lic";
			this.openFileDialogLicenseMSB.Filter = "License files|*.xml;*.lic|All files|*.*";
			this.openFileDialogLicenseMSB.Title = "Choose license file for pelrerel.MSB software";
			// 
			// openFileDialogDatabase_galralia
			// 
			this.openFileDialogDatabase_galralia.DefaultExt = "in";
			this.openFileDialogDatabase_galralia.Filter = "Database files|*.in";
			this.openFileDialogDatabase_galralia.Title = "Choose database file for pelrerel³ software";
			// 
			// openFileDialogDatabase_MSB
			// 
			this.openFileDialogDatabase_MSB.DefaultExt = "negf";
			this.openFileDialogDatabase_MSB.Filter = "Database files|*.negf;*.xml";
			this.openFileDialogDatabase_MSB.Title = "Choose database file for pelrerel.MSB software";
			// 
			// openFileDialogDatabase_teltetor
			// 
			this.openFileDialogDatabase_teltetor.DefaultExt = "in";
			this.openFileDialogDatabase_teltetor.Filter = "Database files|*.in";
			this.openFileDialogDatabase_teltetor.Title = "Choose database file for pelrerel++ software";
			// 
			// openFileDialogDatabase_NEGF
			// 
			this.openFileDialogDatabase_NEGF.DefaultExt = "negf";
			this.openFileDialogDatabase_NEGF.Filter = "Database files|*.negf;*.xml";
			this.openFileDialogDatabase_NEGF.Title = "Choose database file for pelrerel.NEGF software";
			// 
			// openFileDialogLicenseQCL
			// 
			this.openFileDialogLicenseQCL.Filter = "License files|*.lic|All files|*.*";
			this.openFileDialogLicenseQCL.Title = "Choose license file for pelrerel.NEGF software";
			// 
			// openFileDialogLicensenn3
			// 
			this.openFileDialogLicensenn3.Filter = "License files|*.lic;*.txt|Old license files|*.dat|All files|*.*";
			this.openFileDialogLicensenn3.Title = "Choose license file for pelrerel3 software";
			// 
			// condorFolderBrowserDialog
			// 
			this.condorFolderBrowserDialog.Description = "Choose HTCondor installation path (e.g. C:\\condor)";
			this.condorFolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
			this.condorFolderBrowserDialog.ShowNewFolderButton = false;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.GnuplotGroupBox);
			this.tabPage6.Controls.Add(this.pathGnuplotNNDocu);
			this.tabPage6.Controls.Add(this.pathGnuplotOrig);
			this.tabPage6.Controls.Add(this.infoLabel2);
			this.tabPage6.Controls.Add(this.infoLabel);
			this.tabPage6.Location = new System.Drawing.Point(4, 40);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(477, 577);
			this.tabPage6.TabIndex = 7;
			this.tabPage6.Text = "Gnuplot settings";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// GnuplotGroupBox
			// 
			this.GnuplotGroupBox.Controls.Add(this.showAxisDialogCheckBox);
			this.GnuplotGroupBox.Controls.Add(this.GnuplotSettingsGroupBox);
			this.GnuplotGroupBox.Controls.Add(this.StylesheetGroupBox);
			this.GnuplotGroupBox.Location = new System.Drawing.Point(26, 84);
			this.GnuplotGroupBox.Name = "GnuplotGroupBox";
			this.GnuplotGroupBox.Size = new System.Drawing.Size(424, 458);
			this.GnuplotGroupBox.TabIndex = 6;
			this.GnuplotGroupBox.TabStop = false;
			this.GnuplotGroupBox.Text = "Gnuplot";
			// 
			// showAxisDialogCheckBox
			// 
			this.showAxisDialogCheckBox.AutoSize = true;
			this.showAxisDialogCheckBox.Location = new System.Drawing.Point(18, 424);
			this.showAxisDialogCheckBox.Name = "showAxisDialogCheckBox";
			this.showAxisDialogCheckBox.Size = new System.Drawing.Size(354, 17);
			this.showAxisDialogCheckBox.TabIndex = 51;
			this.showAxisDialogCheckBox.Text = "Show dialog to set custom title and axis labels when exporting 1D files";
			this.showAxisDialogCheckBox.UseVisualStyleBackColor = true;
			// 
			// GnuplotSettingsGroupBox
			// 
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltFontButton);
			this.GnuplotSettingsGroupBox.Controls.Add(this.Pos3ComboBox);
			this.GnuplotSettingsGroupBox.Controls.Add(this.Pos2ComboBox);
			this.GnuplotSettingsGroupBox.Controls.Add(this.Pos1ComboBox);
			this.GnuplotSettingsGroupBox.Controls.Add(this.createStylesButton);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltSettLabel5);
			this.GnuplotSettingsGroupBox.Controls.Add(this.keyBoxedCheckBox);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltSettLabel4);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltKeyFontSize);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltSettLabel3);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltBorderThickness);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltKeyCheckBox);
			this.GnuplotSettingsGroupBox.Controls.Add(this.superscriptRadioButton);
			this.GnuplotSettingsGroupBox.Controls.Add(this.subscriptRadioButton);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltSettLabel2);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltSettLabel1);
			this.GnuplotSettingsGroupBox.Controls.Add(this.gpltLineThickness);
			this.GnuplotSettingsGroupBox.Location = new System.Drawing.Point(18, 166);
			this.GnuplotSettingsGroupBox.Name = "GnuplotSettingsGroupBox";
			this.GnuplotSettingsGroupBox.Size = new System.Drawing.Size(388, 252);
			this.GnuplotSettingsGroupBox.TabIndex = 49;
			this.GnuplotSettingsGroupBox.TabStop = false;
			this.GnuplotSettingsGroupBox.Text = "Settings";
			// 
			// gpltFontButton
			// 
			this.gpltFontButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.gpltFontButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.gpltFontButton.Location = new System.Drawing.Point(17, 76);
			this.gpltFontButton.Name = "gpltFontButton";
			this.gpltFontButton.Size = new System.Drawing.Size(43, 23);
			this.gpltFontButton.TabIndex = 64;
			this.gpltFontButton.Text = "...";
			this.gpltFontButton.UseVisualStyleBackColor = true;
			this.gpltFontButton.Click += new System.EventHandler(this.GpltFontButton_Click);
			// 
			// Pos3ComboBox
			// 
			this.Pos3ComboBox.FormattingEnabled = true;
			this.Pos3ComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Pos3ComboBox.Items.AddRange(new object[] {
			"Inside",
			"Outside"});
			this.Pos3ComboBox.Location = new System.Drawing.Point(243, 193);
			this.Pos3ComboBox.MaxDropDownItems = 2;
			this.Pos3ComboBox.Name = "Pos3ComboBox";
			this.Pos3ComboBox.Size = new System.Drawing.Size(75, 21);
			this.Pos3ComboBox.TabIndex = 63;
			// 
			// Pos2ComboBox
			// 
			this.Pos2ComboBox.FormattingEnabled = true;
			this.Pos2ComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Pos2ComboBox.Items.AddRange(new object[] {
			"Top",
			"Bottom",
			"Center"});
			this.Pos2ComboBox.Location = new System.Drawing.Point(162, 193);
			this.Pos2ComboBox.MaxDropDownItems = 2;
			this.Pos2ComboBox.Name = "Pos2ComboBox";
			this.Pos2ComboBox.Size = new System.Drawing.Size(75, 21);
			this.Pos2ComboBox.TabIndex = 62;
			// 
			// Pos1ComboBox
			// 
			this.Pos1ComboBox.FormattingEnabled = true;
			this.Pos1ComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Pos1ComboBox.Items.AddRange(new object[] {
			"Left",
			"Right",
			"Center"});
			this.Pos1ComboBox.Location = new System.Drawing.Point(81, 193);
			this.Pos1ComboBox.MaxDropDownItems = 2;
			this.Pos1ComboBox.Name = "Pos1ComboBox";
			this.Pos1ComboBox.Size = new System.Drawing.Size(75, 21);
			this.Pos1ComboBox.TabIndex = 61;
			// 
			// createStylesButton
			// 
			this.createStylesButton.Location = new System.Drawing.Point(134, 219);
			this.createStylesButton.Name = "createStylesButton";
			this.createStylesButton.Size = new System.Drawing.Size(121, 23);
			this.createStylesButton.TabIndex = 60;
			this.createStylesButton.Text = "Create new stylesheet";
			this.createStylesButton.UseVisualStyleBackColor = true;
			this.createStylesButton.Click += new System.EventHandler(this.CreateStylesButton_Click);
			// 
			// gpltSettLabel5
			// 
			this.gpltSettLabel5.AutoSize = true;
			this.gpltSettLabel5.Location = new System.Drawing.Point(31, 196);
			this.gpltSettLabel5.Name = "gpltSettLabel5";
			this.gpltSettLabel5.Size = new System.Drawing.Size(47, 13);
			this.gpltSettLabel5.TabIndex = 7;
			this.gpltSettLabel5.Text = "Position:";
			// 
			// keyBoxedCheckBox
			// 
			this.keyBoxedCheckBox.AutoSize = true;
			this.keyBoxedCheckBox.Location = new System.Drawing.Point(34, 150);
			this.keyBoxedCheckBox.Name = "keyBoxedCheckBox";
			this.keyBoxedCheckBox.Size = new System.Drawing.Size(56, 17);
			this.keyBoxedCheckBox.TabIndex = 55;
			this.keyBoxedCheckBox.Text = "Boxed";
			this.keyBoxedCheckBox.UseVisualStyleBackColor = true;
			// 
			// gpltSettLabel4
			// 
			this.gpltSettLabel4.AutoSize = true;
			this.gpltSettLabel4.Location = new System.Drawing.Point(80, 172);
			this.gpltSettLabel4.Name = "gpltSettLabel4";
			this.gpltSettLabel4.Size = new System.Drawing.Size(49, 13);
			this.gpltSettLabel4.TabIndex = 53;
			this.gpltSettLabel4.Text = "Font size";
			// 
			// gpltKeyFontSize
			// 
			this.gpltKeyFontSize.DecimalPlaces = 1;
			this.gpltKeyFontSize.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
			this.gpltKeyFontSize.Location = new System.Drawing.Point(34, 170);
			this.gpltKeyFontSize.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			this.gpltKeyFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
			this.gpltKeyFontSize.Name = "gpltKeyFontSize";
			this.gpltKeyFontSize.Size = new System.Drawing.Size(43, 20);
			this.gpltKeyFontSize.TabIndex = 54;
			this.gpltKeyFontSize.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.gpltKeyFontSize.Value = new decimal(new int[] { 8, 0, 0, 0 });
			// 
			// gpltSettLabel3
			// 
			this.gpltSettLabel3.AutoSize = true;
			this.gpltSettLabel3.Location = new System.Drawing.Point(63, 52);
			this.gpltSettLabel3.Name = "gpltSettLabel3";
			this.gpltSettLabel3.Size = new System.Drawing.Size(106, 13);
			this.gpltSettLabel3.TabIndex = 51;
			this.gpltSettLabel3.Text = "Border thickness (px)";
			// 
			// gpltBorderThickness
			// 
			this.gpltBorderThickness.Location = new System.Drawing.Point(17, 50);
			this.gpltBorderThickness.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.gpltBorderThickness.Name = "gpltBorderThickness";
			this.gpltBorderThickness.Size = new System.Drawing.Size(43, 20);
			this.gpltBorderThickness.TabIndex = 52;
			this.gpltBorderThickness.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.gpltBorderThickness.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// gpltKeyCheckBox
			// 
			this.gpltKeyCheckBox.AutoSize = true;
			this.gpltKeyCheckBox.Location = new System.Drawing.Point(16, 130);
			this.gpltKeyCheckBox.Name = "gpltKeyCheckBox";
			this.gpltKeyCheckBox.Size = new System.Drawing.Size(113, 17);
			this.gpltKeyCheckBox.TabIndex = 50;
			this.gpltKeyCheckBox.Text = "Set legend (\"key\")";
			this.gpltKeyCheckBox.UseVisualStyleBackColor = true;
			this.gpltKeyCheckBox.CheckedChanged += new System.EventHandler(this.KeyCheckBox_CheckedChanged);
			// 
			// superscriptRadioButton
			// 
			this.superscriptRadioButton.AutoSize = true;
			this.superscriptRadioButton.Checked = true;
			this.superscriptRadioButton.Location = new System.Drawing.Point(193, 106);
			this.superscriptRadioButton.Name = "superscriptRadioButton";
			this.superscriptRadioButton.Size = new System.Drawing.Size(157, 17);
			this.superscriptRadioButton.TabIndex = 49;
			this.superscriptRadioButton.TabStop = true;
			this.superscriptRadioButton.Text = "Superscript (\"noenhanced\")";
			this.superscriptRadioButton.UseVisualStyleBackColor = true;
			// 
			// subscriptRadioButton
			// 
			this.subscriptRadioButton.AutoSize = true;
			this.subscriptRadioButton.Location = new System.Drawing.Point(33, 106);
			this.subscriptRadioButton.Name = "subscriptRadioButton";
			this.subscriptRadioButton.Size = new System.Drawing.Size(136, 17);
			this.subscriptRadioButton.TabIndex = 11;
			this.subscriptRadioButton.Text = "Subscript (\"enhanced\")";
			this.subscriptRadioButton.UseVisualStyleBackColor = true;
			// 
			// gpltSettLabel2
			// 
			this.gpltSettLabel2.AutoSize = true;
			this.gpltSettLabel2.Location = new System.Drawing.Point(63, 81);
			this.gpltSettLabel2.Name = "gpltSettLabel2";
			this.gpltSettLabel2.Size = new System.Drawing.Size(67, 13);
			this.gpltSettLabel2.TabIndex = 47;
			this.gpltSettLabel2.Text = "Diagram font";
			// 
			// gpltSettLabel1
			// 
			this.gpltSettLabel1.AutoSize = true;
			this.gpltSettLabel1.Location = new System.Drawing.Point(63, 26);
			this.gpltSettLabel1.Name = "gpltSettLabel1";
			this.gpltSettLabel1.Size = new System.Drawing.Size(95, 13);
			this.gpltSettLabel1.TabIndex = 45;
			this.gpltSettLabel1.Text = "Line thickness (px)";
			// 
			// gpltLineThickness
			// 
			this.gpltLineThickness.Location = new System.Drawing.Point(17, 24);
			this.gpltLineThickness.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			this.gpltLineThickness.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.gpltLineThickness.Name = "gpltLineThickness";
			this.gpltLineThickness.Size = new System.Drawing.Size(43, 20);
			this.gpltLineThickness.TabIndex = 46;
			this.gpltLineThickness.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.gpltLineThickness.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// StylesheetGroupBox
			// 
			this.StylesheetGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.StylesheetGroupBox.Controls.Add(this.StylesheetLabel4);
			this.StylesheetGroupBox.Controls.Add(this.StylesheetLabel3);
			this.StylesheetGroupBox.Controls.Add(this.styleLinkRadioButton);
			this.StylesheetGroupBox.Controls.Add(this.styleContentRadioButton);
			this.StylesheetGroupBox.Controls.Add(this.pathStylesButton);
			this.StylesheetGroupBox.Controls.Add(this.StylesheetLabel2);
			this.StylesheetGroupBox.Controls.Add(this.pathStylesTextBox);
			this.StylesheetGroupBox.Controls.Add(this.StylesheetLabel1);
			this.StylesheetGroupBox.Location = new System.Drawing.Point(18, 19);
			this.StylesheetGroupBox.Name = "StylesheetGroupBox";
			this.StylesheetGroupBox.Size = new System.Drawing.Size(388, 141);
			this.StylesheetGroupBox.TabIndex = 48;
			this.StylesheetGroupBox.TabStop = false;
			this.StylesheetGroupBox.Text = "Stylesheet";
			// 
			// StylesheetLabel4
			// 
			this.StylesheetLabel4.AutoSize = true;
			this.StylesheetLabel4.Location = new System.Drawing.Point(13, 122);
			this.StylesheetLabel4.Name = "StylesheetLabel4";
			this.StylesheetLabel4.Size = new System.Drawing.Size(216, 13);
			this.StylesheetLabel4.TabIndex = 12;
			this.StylesheetLabel4.Text = "and will not be overwritten if already existing.";
			// 
			// StylesheetLabel3
			// 
			this.StylesheetLabel3.AutoSize = true;
			this.StylesheetLabel3.Location = new System.Drawing.Point(13, 102);
			this.StylesheetLabel3.Name = "StylesheetLabel3";
			this.StylesheetLabel3.Size = new System.Drawing.Size(362, 13);
			this.StylesheetLabel3.TabIndex = 11;
			this.StylesheetLabel3.Text = "If no path is specified, stylesheet will be saved in same folder as Gnuplot file";
			// 
			// styleLinkRadioButton
			// 
			this.styleLinkRadioButton.AutoSize = true;
			this.styleLinkRadioButton.Location = new System.Drawing.Point(257, 78);
			this.styleLinkRadioButton.Name = "styleLinkRadioButton";
			this.styleLinkRadioButton.Size = new System.Drawing.Size(92, 17);
			this.styleLinkRadioButton.TabIndex = 10;
			this.styleLinkRadioButton.Text = "Insert link only";
			this.styleLinkRadioButton.UseVisualStyleBackColor = true;
			this.styleLinkRadioButton.CheckedChanged += new System.EventHandler(this.StyleLinkRadioButton_CheckedChanged);
			// 
			// styleContentRadioButton
			// 
			this.styleContentRadioButton.AutoSize = true;
			this.styleContentRadioButton.Checked = true;
			this.styleContentRadioButton.Location = new System.Drawing.Point(16, 78);
			this.styleContentRadioButton.Name = "styleContentRadioButton";
			this.styleContentRadioButton.Size = new System.Drawing.Size(206, 17);
			this.styleContentRadioButton.TabIndex = 9;
			this.styleContentRadioButton.TabStop = true;
			this.styleContentRadioButton.Text = "Write style settings to each gnuplot file";
			this.styleContentRadioButton.UseVisualStyleBackColor = true;
			// 
			// pathStylesButton
			// 
			this.pathStylesButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.pathStylesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.pathStylesButton.Location = new System.Drawing.Point(332, 51);
			this.pathStylesButton.Name = "pathStylesButton";
			this.pathStylesButton.Size = new System.Drawing.Size(40, 23);
			this.pathStylesButton.TabIndex = 8;
			this.pathStylesButton.Text = "...";
			this.pathStylesButton.UseVisualStyleBackColor = true;
			this.pathStylesButton.Click += new System.EventHandler(this.PathStylesButton_Click);
			// 
			// StylesheetLabel2
			// 
			this.StylesheetLabel2.AutoSize = true;
			this.StylesheetLabel2.Location = new System.Drawing.Point(13, 37);
			this.StylesheetLabel2.Name = "StylesheetLabel2";
			this.StylesheetLabel2.Size = new System.Drawing.Size(94, 13);
			this.StylesheetLabel2.TabIndex = 7;
			this.StylesheetLabel2.Text = "Path to stylesheet:";
			// 
			// pathStylesTextBox
			// 
			this.pathStylesTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pathStylesTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.pathStylesTextBox.Location = new System.Drawing.Point(16, 53);
			this.pathStylesTextBox.Name = "pathStylesTextBox";
			this.pathStylesTextBox.Size = new System.Drawing.Size(310, 20);
			this.pathStylesTextBox.TabIndex = 6;
			this.pathStylesTextBox.TextChanged += new System.EventHandler(this.PathStylesTextBox_TextChanged);
			this.pathStylesTextBox.Leave += new System.EventHandler(this.PathStylesTextBox_Leave);
			// 
			// StylesheetLabel1
			// 
			this.StylesheetLabel1.AutoSize = true;
			this.StylesheetLabel1.Location = new System.Drawing.Point(13, 17);
			this.StylesheetLabel1.Name = "StylesheetLabel1";
			this.StylesheetLabel1.Size = new System.Drawing.Size(294, 13);
			this.StylesheetLabel1.TabIndex = 3;
			this.StylesheetLabel1.Text = "A stylesheet contains the general settings for the Gnuplot file.";
			// 
			// pathGnuplotNNDocu
			// 
			this.pathGnuplotNNDocu.AutoSize = true;
			this.pathGnuplotNNDocu.Location = new System.Drawing.Point(258, 49);
			this.pathGnuplotNNDocu.Name = "pathGnuplotNNDocu";
			this.pathGnuplotNNDocu.Size = new System.Drawing.Size(131, 13);
			this.pathGnuplotNNDocu.TabIndex = 5;
			this.pathGnuplotNNDocu.TabStop = true;
			this.pathGnuplotNNDocu.Text = "to export pelrerel results.";
			this.pathGnuplotNNDocu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PathGnuplotNNDocu_LinkClicked);
			// 
			// pathGnuplotOrig
			// 
			this.pathGnuplotOrig.AutoSize = true;
			this.pathGnuplotOrig.Location = new System.Drawing.Point(23, 26);
			this.pathGnuplotOrig.Name = "pathGnuplotOrig";
			this.pathGnuplotOrig.Size = new System.Drawing.Size(44, 13);
			this.pathGnuplotOrig.TabIndex = 2;
			this.pathGnuplotOrig.TabStop = true;
			this.pathGnuplotOrig.Text = "Gnuplot";
			this.pathGnuplotOrig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PathGnuplotOrig_LinkClicked);
			// 
			// infoLabel2
			// 
			this.infoLabel2.AutoSize = true;
			this.infoLabel2.Location = new System.Drawing.Point(23, 49);
			this.infoLabel2.Name = "infoLabel2";
			this.infoLabel2.Size = new System.Drawing.Size(240, 13);
			this.infoLabel2.TabIndex = 1;
			this.infoLabel2.Text = "It supports many output formats and can be used ";
			// 
			// infoLabel
			// 
			this.infoLabel.AutoSize = true;
			this.infoLabel.Location = new System.Drawing.Point(64, 26);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(370, 13);
			this.infoLabel.TabIndex = 0;
			this.infoLabel.Text = "is a free graphing utility, which allows scientists to visualize data interactively. ";
			// 
			// tabPage2
			// 
			this.tabPage2.AutoScroll = true;
			this.tabPage2.Controls.Add(this.KillProcessTreeCheckbox);
			this.tabPage2.Controls.Add(this.TolConstantPointsLabel);
			this.tabPage2.Controls.Add(this.AutoRunCheckBox);
			this.tabPage2.Controls.Add(this.softkillRadioButton);
			this.tabPage2.Controls.Add(this.killRadioButton);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.Savelog_periodicalyCheckBox);
			this.tabPage2.Controls.Add(this.timeInLogCheckBox);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.AppPathLinkLabel);
			this.tabPage2.Controls.Add(this.AppPathLabel);
			this.tabPage2.Controls.Add(this.DebugOutputCheckBox);
			this.tabPage2.Controls.Add(this.MemoryLogCheckBox);
			this.tabPage2.Controls.Add(this.DontDeleteExeCopyCheckBox);
			this.tabPage2.Controls.Add(this.AutoCancelCheckBox);
			this.tabPage2.Controls.Add(this.copyExecutableCheckBox);
			this.tabPage2.Controls.Add(this.ReplaceChecksumCheckBox);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.ShowNonworkingCheckBox);
			this.tabPage2.Controls.Add(this.TolConstantPointsFloat);
			this.tabPage2.Controls.Add(this.logsaveinterval);
			this.tabPage2.Controls.Add(this.AutoCancelTimeFloatTextBox);
			this.tabPage2.Location = new System.Drawing.Point(4, 40);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(477, 577);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Expert settings";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// TolConstantPointsLabel
			// 
			this.TolConstantPointsLabel.AutoSize = true;
			this.TolConstantPointsLabel.Enabled = false;
			this.TolConstantPointsLabel.Location = new System.Drawing.Point(87, 337);
			this.TolConstantPointsLabel.Name = "TolConstantPointsLabel";
			this.TolConstantPointsLabel.Size = new System.Drawing.Size(252, 13);
			this.TolConstantPointsLabel.TabIndex = 68;
			this.TolConstantPointsLabel.Text = "Tolerance to consider consecutive datapoints equal";
			// 
			// AutoRunCheckBox
			// 
			this.AutoRunCheckBox.AutoSize = true;
			this.AutoRunCheckBox.Location = new System.Drawing.Point(31, 222);
			this.AutoRunCheckBox.Name = "AutoRunCheckBox";
			this.AutoRunCheckBox.Size = new System.Drawing.Size(365, 17);
			this.AutoRunCheckBox.TabIndex = 64;
			this.AutoRunCheckBox.Text = "Automatically start simulations, if batch list is not empty (executed locally)";
			this.AutoRunCheckBox.UseVisualStyleBackColor = true;
			// 
			// softkillRadioButton
			// 
			this.softkillRadioButton.AutoSize = true;
			this.softkillRadioButton.Enabled = false;
			this.softkillRadioButton.Location = new System.Drawing.Point(122, 175);
			this.softkillRadioButton.Name = "softkillRadioButton";
			this.softkillRadioButton.Size = new System.Drawing.Size(254, 17);
			this.softkillRadioButton.TabIndex = 63;
			this.softkillRadioButton.Text = "softkill (supported by pelrerel++ and pelrerel³)";
			this.softkillRadioButton.UseVisualStyleBackColor = true;
			// 
			// killRadioButton
			// 
			this.killRadioButton.AutoSize = true;
			this.killRadioButton.Checked = true;
			this.killRadioButton.Enabled = false;
			this.killRadioButton.Location = new System.Drawing.Point(61, 175);
			this.killRadioButton.Name = "killRadioButton";
			this.killRadioButton.Size = new System.Drawing.Size(37, 17);
			this.killRadioButton.TabIndex = 62;
			this.killRadioButton.TabStop = true;
			this.killRadioButton.Text = "kill";
			this.killRadioButton.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(249, 108);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(47, 13);
			this.label17.TabIndex = 59;
			this.label17.Text = "seconds";
			// 
			// Savelog_periodicalyCheckBox
			// 
			this.Savelog_periodicalyCheckBox.AutoSize = true;
			this.Savelog_periodicalyCheckBox.Location = new System.Drawing.Point(31, 107);
			this.Savelog_periodicalyCheckBox.Name = "Savelog_periodicalyCheckBox";
			this.Savelog_periodicalyCheckBox.Size = new System.Drawing.Size(176, 17);
			this.Savelog_periodicalyCheckBox.TabIndex = 57;
			this.Savelog_periodicalyCheckBox.Text = "Automatically save log files after";
			this.Savelog_periodicalyCheckBox.UseVisualStyleBackColor = true;
			this.Savelog_periodicalyCheckBox.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// timeInLogCheckBox
			// 
			this.timeInLogCheckBox.AutoSize = true;
			this.timeInLogCheckBox.Location = new System.Drawing.Point(31, 38);
			this.timeInLogCheckBox.Name = "timeInLogCheckBox";
			this.timeInLogCheckBox.Size = new System.Drawing.Size(176, 17);
			this.timeInLogCheckBox.TabIndex = 55;
			this.timeInLogCheckBox.Text = "Include simulation time in log file";
			this.timeInLogCheckBox.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(281, 154);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 13);
			this.label2.TabIndex = 50;
			this.label2.Text = "minutes";
			// 
			// AppPathLinkLabel
			// 
			this.AppPathLinkLabel.AutoSize = true;
			this.AppPathLinkLabel.Location = new System.Drawing.Point(28, 459);
			this.AppPathLinkLabel.Name = "AppPathLinkLabel";
			this.AppPathLinkLabel.Size = new System.Drawing.Size(55, 13);
			this.AppPathLinkLabel.TabIndex = 48;
			this.AppPathLinkLabel.TabStop = true;
			this.AppPathLinkLabel.Text = "linkLabel1";
			this.AppPathLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AppPathLinkLabel_LinkClicked);
			// 
			// AppPathLabel
			// 
			this.AppPathLabel.AutoSize = true;
			this.AppPathLabel.Location = new System.Drawing.Point(28, 439);
			this.AppPathLabel.Name = "AppPathLabel";
			this.AppPathLabel.Size = new System.Drawing.Size(128, 13);
			this.AppPathLabel.TabIndex = 47;
			this.AppPathLabel.Text = "Local user AppData path:";
			// 
			// DebugOutputCheckBox
			// 
			this.DebugOutputCheckBox.AutoSize = true;
			this.DebugOutputCheckBox.Location = new System.Drawing.Point(31, 84);
			this.DebugOutputCheckBox.Name = "DebugOutputCheckBox";
			this.DebugOutputCheckBox.Size = new System.Drawing.Size(240, 17);
			this.DebugOutputCheckBox.TabIndex = 46;
			this.DebugOutputCheckBox.Text = "Include additional debug information in log file";
			this.DebugOutputCheckBox.UseVisualStyleBackColor = true;
			// 
			// MemoryLogCheckBox
			// 
			this.MemoryLogCheckBox.AutoSize = true;
			this.MemoryLogCheckBox.Location = new System.Drawing.Point(31, 61);
			this.MemoryLogCheckBox.Name = "MemoryLogCheckBox";
			this.MemoryLogCheckBox.Size = new System.Drawing.Size(229, 17);
			this.MemoryLogCheckBox.TabIndex = 45;
			this.MemoryLogCheckBox.Text = "Include memory usage in log file (units: MB)";
			this.MemoryLogCheckBox.UseVisualStyleBackColor = true;
			// 
			// DontDeleteExeCopyCheckBox
			// 
			this.DontDeleteExeCopyCheckBox.AutoSize = true;
			this.DontDeleteExeCopyCheckBox.Location = new System.Drawing.Point(61, 267);
			this.DontDeleteExeCopyCheckBox.Name = "DontDeleteExeCopyCheckBox";
			this.DontDeleteExeCopyCheckBox.Size = new System.Drawing.Size(256, 17);
			this.DontDeleteExeCopyCheckBox.TabIndex = 44;
			this.DontDeleteExeCopyCheckBox.Text = "Do not delete copy of executable after simulation";
			this.DontDeleteExeCopyCheckBox.UseVisualStyleBackColor = true;
			// 
			// AutoCancelCheckBox
			// 
			this.AutoCancelCheckBox.AutoSize = true;
			this.AutoCancelCheckBox.Location = new System.Drawing.Point(31, 153);
			this.AutoCancelCheckBox.Name = "AutoCancelCheckBox";
			this.AutoCancelCheckBox.Size = new System.Drawing.Size(201, 17);
			this.AutoCancelCheckBox.TabIndex = 43;
			this.AutoCancelCheckBox.Text = "Automatically cancel simulations after";
			this.AutoCancelCheckBox.UseVisualStyleBackColor = true;
			this.AutoCancelCheckBox.CheckedChanged += new System.EventHandler(this.AutoCancelCheckBox_CheckedChanged);
			// 
			// copyExecutableCheckBox
			// 
			this.copyExecutableCheckBox.AutoSize = true;
			this.copyExecutableCheckBox.Location = new System.Drawing.Point(31, 245);
			this.copyExecutableCheckBox.Name = "copyExecutableCheckBox";
			this.copyExecutableCheckBox.Size = new System.Drawing.Size(383, 17);
			this.copyExecutableCheckBox.TabIndex = 42;
			this.copyExecutableCheckBox.Text = "Use a copy of the pelrerel executable for the simulation (galralia and nn.MSB)";
			this.copyExecutableCheckBox.UseVisualStyleBackColor = true;
			this.copyExecutableCheckBox.CheckedChanged += new System.EventHandler(this.copyExecutableCheckBox_CheckedChanged);
			// 
			// ReplaceChecksumCheckBox
			// 
			this.ReplaceChecksumCheckBox.AutoSize = true;
			this.ReplaceChecksumCheckBox.Location = new System.Drawing.Point(31, 130);
			this.ReplaceChecksumCheckBox.Name = "ReplaceChecksumCheckBox";
			this.ReplaceChecksumCheckBox.Size = new System.Drawing.Size(258, 17);
			this.ReplaceChecksumCheckBox.TabIndex = 41;
			this.ReplaceChecksumCheckBox.Text = "Replace simulation output files by their checksum";
			this.ReplaceChecksumCheckBox.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(28, 19);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(341, 13);
			this.label7.TabIndex = 40;
			this.label7.Text = "These settings are primarily intended for pelrerel software developers.";
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox4.Controls.Add(this.notAlwaysPointRadioButton);
			this.groupBox4.Controls.Add(this.alwaysPointRadioButton);
			this.groupBox4.Location = new System.Drawing.Point(15, 365);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(431, 69);
			this.groupBox4.TabIndex = 39;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Decimal symbol";
			// 
			// notAlwaysPointRadioButton
			// 
			this.notAlwaysPointRadioButton.AutoSize = true;
			this.notAlwaysPointRadioButton.Location = new System.Drawing.Point(16, 40);
			this.notAlwaysPointRadioButton.Name = "notAlwaysPointRadioButton";
			this.notAlwaysPointRadioButton.Size = new System.Drawing.Size(203, 17);
			this.notAlwaysPointRadioButton.TabIndex = 1;
			this.notAlwaysPointRadioButton.Text = "As specified in current region settings ";
			this.notAlwaysPointRadioButton.UseVisualStyleBackColor = true;
			// 
			// alwaysPointRadioButton
			// 
			this.alwaysPointRadioButton.AutoSize = true;
			this.alwaysPointRadioButton.Checked = true;
			this.alwaysPointRadioButton.Location = new System.Drawing.Point(16, 19);
			this.alwaysPointRadioButton.Name = "alwaysPointRadioButton";
			this.alwaysPointRadioButton.Size = new System.Drawing.Size(272, 17);
			this.alwaysPointRadioButton.TabIndex = 0;
			this.alwaysPointRadioButton.TabStop = true;
			this.alwaysPointRadioButton.Text = "Always use point '.' as separator (pelrerel standard)";
			this.alwaysPointRadioButton.UseVisualStyleBackColor = true;
			// 
			// ShowNonworkingCheckBox
			// 
			this.ShowNonworkingCheckBox.AutoSize = true;
			this.ShowNonworkingCheckBox.Location = new System.Drawing.Point(31, 313);
			this.ShowNonworkingCheckBox.Name = "ShowNonworkingCheckBox";
			this.ShowNonworkingCheckBox.Size = new System.Drawing.Size(235, 17);
			this.ShowNonworkingCheckBox.TabIndex = 38;
			this.ShowNonworkingCheckBox.Text = "Show nonworking and experimental features";
			this.ShowNonworkingCheckBox.UseVisualStyleBackColor = true;
			this.ShowNonworkingCheckBox.CheckedChanged += new System.EventHandler(this.ShowNonworkingCheckBox_CheckedChanged);
			// 
			// TolConstantPointsFloat
			// 
			this.TolConstantPointsFloat.Chars = 5;
			this.TolConstantPointsFloat.Enabled = false;
			this.TolConstantPointsFloat.Increment = 100F;
			this.TolConstantPointsFloat.Location = new System.Drawing.Point(31, 334);
			this.TolConstantPointsFloat.Margin = new System.Windows.Forms.Padding(4);
			this.TolConstantPointsFloat.Maximum = 1000F;
			this.TolConstantPointsFloat.Minimum = 0F;
			this.TolConstantPointsFloat.Name = "TolConstantPointsFloat";
			this.TolConstantPointsFloat.Size = new System.Drawing.Size(52, 20);
			this.TolConstantPointsFloat.TabIndex = 67;
			this.TolConstantPointsFloat.Text = "1.0E-7";
			this.TolConstantPointsFloat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TolConstantPointsFloat.Value = 1E-07F;
			// 
			// logsaveinterval
			// 
			this.logsaveinterval.Chars = 5;
			this.logsaveinterval.Enabled = false;
			this.logsaveinterval.Increment = 1F;
			this.logsaveinterval.Location = new System.Drawing.Point(207, 105);
			this.logsaveinterval.Margin = new System.Windows.Forms.Padding(4);
			this.logsaveinterval.Maximum = 50000F;
			this.logsaveinterval.Minimum = 5F;
			this.logsaveinterval.Name = "logsaveinterval";
			this.logsaveinterval.Size = new System.Drawing.Size(35, 20);
			this.logsaveinterval.TabIndex = 58;
			this.logsaveinterval.Text = "10";
			this.logsaveinterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.logsaveinterval.Value = 10F;
			// 
			// AutoCancelTimeFloatTextBox
			// 
			this.AutoCancelTimeFloatTextBox.Chars = 5;
			this.AutoCancelTimeFloatTextBox.Enabled = false;
			this.AutoCancelTimeFloatTextBox.Increment = 0.1F;
			this.AutoCancelTimeFloatTextBox.Location = new System.Drawing.Point(239, 151);
			this.AutoCancelTimeFloatTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.AutoCancelTimeFloatTextBox.Maximum = 50000F;
			this.AutoCancelTimeFloatTextBox.Minimum = 0.1F;
			this.AutoCancelTimeFloatTextBox.Name = "AutoCancelTimeFloatTextBox";
			this.AutoCancelTimeFloatTextBox.Size = new System.Drawing.Size(35, 20);
			this.AutoCancelTimeFloatTextBox.TabIndex = 49;
			this.AutoCancelTimeFloatTextBox.Text = "0";
			this.AutoCancelTimeFloatTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.AutoCancelTimeFloatTextBox.Value = 0F;
			// 
			// tabPage3
			// 
			this.tabPage3.AutoScroll = true;
			this.tabPage3.Controls.Add(this.ApplyOutputViewButton);
			this.tabPage3.Controls.Add(this.colorMapGroupBox);
			this.tabPage3.Controls.Add(this.simOutputGroupBox);
			this.tabPage3.Controls.Add(this.UpdateOptionsGroupBox);
			this.tabPage3.Controls.Add(this.DisplayOptionsGroupBox);
			this.tabPage3.Location = new System.Drawing.Point(4, 40);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(477, 577);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "View/Output";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// ApplyOutputViewButton
			// 
			this.ApplyOutputViewButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.ApplyOutputViewButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ApplyOutputViewButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ApplyOutputViewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ApplyOutputViewButton.Image = global::evtalio.Properties.Resources.reload_small_asym;
			this.ApplyOutputViewButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ApplyOutputViewButton.Location = new System.Drawing.Point(409, 500);
			this.ApplyOutputViewButton.Name = "ApplyOutputViewButton";
			this.ApplyOutputViewButton.Size = new System.Drawing.Size(54, 50);
			this.ApplyOutputViewButton.TabIndex = 74;
			this.ApplyOutputViewButton.Text = "Refresh";
			this.ApplyOutputViewButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ApplyOutputViewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.infoOnWorkingDirectory.SetToolTip(this.ApplyOutputViewButton, "Save settings and refresh Output tab");
			this.ApplyOutputViewButton.UseVisualStyleBackColor = true;
			this.ApplyOutputViewButton.Click += new System.EventHandler(this.ApplyOutputViewButton_Click);
			// 
			// colorMapGroupBox
			// 
			this.colorMapGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.colorMapGroupBox.Controls.Add(this.colorMap2Box);
			this.colorMapGroupBox.Controls.Add(this.nameColMap2Label);
			this.colorMapGroupBox.Controls.Add(this.nameColMap2TextF);
			this.colorMapGroupBox.Controls.Add(this.nofColors2Label);
			this.colorMapGroupBox.Controls.Add(this.nofColors2NumericF);
			this.colorMapGroupBox.Controls.Add(this.colorMap1Box);
			this.colorMapGroupBox.Controls.Add(this.nameColMap1Label);
			this.colorMapGroupBox.Controls.Add(this.nameColMap1TextF);
			this.colorMapGroupBox.Controls.Add(this.nofColors1Label);
			this.colorMapGroupBox.Controls.Add(this.nofColors1NumericF);
			this.colorMapGroupBox.Location = new System.Drawing.Point(20, 349);
			this.colorMapGroupBox.Name = "colorMapGroupBox";
			this.colorMapGroupBox.Size = new System.Drawing.Size(443, 136);
			this.colorMapGroupBox.TabIndex = 73;
			this.colorMapGroupBox.TabStop = false;
			this.colorMapGroupBox.Text = "Custom color maps";
			// 
			// colorMap2Box
			// 
			this.colorMap2Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colorMap2Box.Location = new System.Drawing.Point(16, 104);
			this.colorMap2Box.Name = "colorMap2Box";
			this.colorMap2Box.Size = new System.Drawing.Size(413, 26);
			this.colorMap2Box.TabIndex = 55;
			this.colorMap2Box.TabStop = false;
			// 
			// nameColMap2Label
			// 
			this.nameColMap2Label.AutoSize = true;
			this.nameColMap2Label.Location = new System.Drawing.Point(309, 81);
			this.nameColMap2Label.Name = "nameColMap2Label";
			this.nameColMap2Label.Size = new System.Drawing.Size(108, 13);
			this.nameColMap2Label.TabIndex = 54;
			this.nameColMap2Label.Text = "Name for color map 2";
			// 
			// nameColMap2TextF
			// 
			this.nameColMap2TextF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			this.nameColMap2TextF.Location = new System.Drawing.Point(205, 78);
			this.nameColMap2TextF.Name = "nameColMap2TextF";
			this.nameColMap2TextF.Size = new System.Drawing.Size(100, 20);
			this.nameColMap2TextF.TabIndex = 53;
			this.nameColMap2TextF.Text = "custom2";
			this.nameColMap2TextF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nofColors2Label
			// 
			this.nofColors2Label.AutoSize = true;
			this.nofColors2Label.Location = new System.Drawing.Point(61, 81);
			this.nofColors2Label.Name = "nofColors2Label";
			this.nofColors2Label.Size = new System.Drawing.Size(128, 13);
			this.nofColors2Label.TabIndex = 52;
			this.nofColors2Label.Text = "Number of different colors";
			// 
			// nofColors2NumericF
			// 
			this.nofColors2NumericF.Location = new System.Drawing.Point(16, 79);
			this.nofColors2NumericF.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
			this.nofColors2NumericF.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.nofColors2NumericF.Name = "nofColors2NumericF";
			this.nofColors2NumericF.Size = new System.Drawing.Size(43, 20);
			this.nofColors2NumericF.TabIndex = 51;
			this.nofColors2NumericF.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nofColors2NumericF.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.nofColors2NumericF.ValueChanged += new System.EventHandler(this.NofColors2NumericF_ValueChanged);
			// 
			// colorMap1Box
			// 
			this.colorMap1Box.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colorMap1Box.Location = new System.Drawing.Point(16, 44);
			this.colorMap1Box.Name = "colorMap1Box";
			this.colorMap1Box.Size = new System.Drawing.Size(413, 26);
			this.colorMap1Box.TabIndex = 50;
			this.colorMap1Box.TabStop = false;
			// 
			// nameColMap1Label
			// 
			this.nameColMap1Label.AutoSize = true;
			this.nameColMap1Label.Location = new System.Drawing.Point(309, 21);
			this.nameColMap1Label.Name = "nameColMap1Label";
			this.nameColMap1Label.Size = new System.Drawing.Size(108, 13);
			this.nameColMap1Label.TabIndex = 48;
			this.nameColMap1Label.Text = "Name for color map 1";
			// 
			// nameColMap1TextF
			// 
			this.nameColMap1TextF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			this.nameColMap1TextF.Location = new System.Drawing.Point(205, 18);
			this.nameColMap1TextF.Name = "nameColMap1TextF";
			this.nameColMap1TextF.Size = new System.Drawing.Size(100, 20);
			this.nameColMap1TextF.TabIndex = 47;
			this.nameColMap1TextF.Text = "custom1";
			this.nameColMap1TextF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nofColors1Label
			// 
			this.nofColors1Label.AutoSize = true;
			this.nofColors1Label.Location = new System.Drawing.Point(61, 21);
			this.nofColors1Label.Name = "nofColors1Label";
			this.nofColors1Label.Size = new System.Drawing.Size(128, 13);
			this.nofColors1Label.TabIndex = 46;
			this.nofColors1Label.Text = "Number of different colors";
			// 
			// nofColors1NumericF
			// 
			this.nofColors1NumericF.Location = new System.Drawing.Point(16, 19);
			this.nofColors1NumericF.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
			this.nofColors1NumericF.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.nofColors1NumericF.Name = "nofColors1NumericF";
			this.nofColors1NumericF.Size = new System.Drawing.Size(43, 20);
			this.nofColors1NumericF.TabIndex = 45;
			this.nofColors1NumericF.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nofColors1NumericF.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.nofColors1NumericF.ValueChanged += new System.EventHandler(this.NofColors1NumericF_ValueChanged);
			// 
			// simOutputGroupBox
			// 
			this.simOutputGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.simOutputGroupBox.Controls.Add(this.cleanOverwriteCheckBox);
			this.simOutputGroupBox.Controls.Add(this.IncludeDateInOutputFolderNameCheckbox);
			this.simOutputGroupBox.Controls.Add(this.overwriteSimulationCheckBox);
			this.simOutputGroupBox.Location = new System.Drawing.Point(20, 20);
			this.simOutputGroupBox.Name = "simOutputGroupBox";
			this.simOutputGroupBox.Size = new System.Drawing.Size(443, 91);
			this.simOutputGroupBox.TabIndex = 72;
			this.simOutputGroupBox.TabStop = false;
			this.simOutputGroupBox.Text = "Simulation output";
			// 
			// cleanOverwriteCheckBox
			// 
			this.cleanOverwriteCheckBox.AutoSize = true;
			this.cleanOverwriteCheckBox.Location = new System.Drawing.Point(36, 65);
			this.cleanOverwriteCheckBox.Name = "cleanOverwriteCheckBox";
			this.cleanOverwriteCheckBox.Size = new System.Drawing.Size(217, 17);
			this.cleanOverwriteCheckBox.TabIndex = 71;
			this.cleanOverwriteCheckBox.Text = "Clean content of folder at simulation start";
			this.cleanOverwriteCheckBox.UseVisualStyleBackColor = true;
			this.cleanOverwriteCheckBox.Click += new System.EventHandler(this.CleanOverwriteCheckBox_Click);
			// 
			// IncludeDateInOutputFolderNameCheckbox
			// 
			this.IncludeDateInOutputFolderNameCheckbox.AutoSize = true;
			this.IncludeDateInOutputFolderNameCheckbox.Location = new System.Drawing.Point(16, 19);
			this.IncludeDateInOutputFolderNameCheckbox.Name = "IncludeDateInOutputFolderNameCheckbox";
			this.IncludeDateInOutputFolderNameCheckbox.Size = new System.Drawing.Size(236, 17);
			this.IncludeDateInOutputFolderNameCheckbox.TabIndex = 70;
			this.IncludeDateInOutputFolderNameCheckbox.Text = "Include date in simulation output folder name";
			this.IncludeDateInOutputFolderNameCheckbox.UseVisualStyleBackColor = true;
			// 
			// overwriteSimulationCheckBox
			// 
			this.overwriteSimulationCheckBox.AutoSize = true;
			this.overwriteSimulationCheckBox.Location = new System.Drawing.Point(16, 42);
			this.overwriteSimulationCheckBox.Name = "overwriteSimulationCheckBox";
			this.overwriteSimulationCheckBox.Size = new System.Drawing.Size(220, 17);
			this.overwriteSimulationCheckBox.TabIndex = 69;
			this.overwriteSimulationCheckBox.Text = "Overwrite existing simulation output folder";
			this.overwriteSimulationCheckBox.UseVisualStyleBackColor = true;
			this.overwriteSimulationCheckBox.CheckedChanged += new System.EventHandler(this.OverwriteSimulationCheckBox_CheckedChanged);
			// 
			// UpdateOptionsGroupBox
			// 
			this.UpdateOptionsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.UpdateOptionsGroupBox.Controls.Add(this.outputDelayNumeric);
			this.UpdateOptionsGroupBox.Controls.Add(this.outputDelayLabel1);
			this.UpdateOptionsGroupBox.Controls.Add(this.useOutputDelayCheckBox);
			this.UpdateOptionsGroupBox.Location = new System.Drawing.Point(20, 120);
			this.UpdateOptionsGroupBox.Name = "UpdateOptionsGroupBox";
			this.UpdateOptionsGroupBox.Size = new System.Drawing.Size(443, 49);
			this.UpdateOptionsGroupBox.TabIndex = 50;
			this.UpdateOptionsGroupBox.TabStop = false;
			this.UpdateOptionsGroupBox.Text = "Refresh plot";
			this.outputDelayToolTip.SetToolTip(this.UpdateOptionsGroupBox, "This is relevant for viewing output files of a running simulation.\r\nIt may improve the performance of evtalio to set the time-period to higher values.");
			// 
			// outputDelayNumeric
			// 
			this.outputDelayNumeric.DecimalPlaces = 2;
			this.outputDelayNumeric.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.outputDelayNumeric.Location = new System.Drawing.Point(283, 18);
			this.outputDelayNumeric.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.outputDelayNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
			this.outputDelayNumeric.Name = "outputDelayNumeric";
			this.outputDelayNumeric.Size = new System.Drawing.Size(50, 20);
			this.outputDelayNumeric.TabIndex = 68;
			this.outputDelayNumeric.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.outputDelayNumeric.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			// 
			// outputDelayLabel1
			// 
			this.outputDelayLabel1.AutoSize = true;
			this.outputDelayLabel1.Location = new System.Drawing.Point(335, 20);
			this.outputDelayLabel1.Name = "outputDelayLabel1";
			this.outputDelayLabel1.Size = new System.Drawing.Size(103, 13);
			this.outputDelayLabel1.TabIndex = 67;
			this.outputDelayLabel1.Text = "seconds (if modified)";
			// 
			// useOutputDelayCheckBox
			// 
			this.useOutputDelayCheckBox.AutoSize = true;
			this.useOutputDelayCheckBox.Checked = true;
			this.useOutputDelayCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.useOutputDelayCheckBox.Location = new System.Drawing.Point(16, 19);
			this.useOutputDelayCheckBox.Name = "useOutputDelayCheckBox";
			this.useOutputDelayCheckBox.Size = new System.Drawing.Size(273, 17);
			this.useOutputDelayCheckBox.TabIndex = 67;
			this.useOutputDelayCheckBox.Text = "Update currently viewed output file in fixed period of ";
			this.useOutputDelayCheckBox.UseVisualStyleBackColor = true;
			this.useOutputDelayCheckBox.CheckedChanged += new System.EventHandler(this.UseOutputDelayCheckBox_CheckedChanged);
			// 
			// DisplayOptionsGroupBox
			// 
			this.DisplayOptionsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.DisplayOptionsGroupBox.Controls.Add(this.AllowMaxZoomWarning);
			this.DisplayOptionsGroupBox.Controls.Add(this.ConsiderTxtAsDataCheckBox);
			this.DisplayOptionsGroupBox.Controls.Add(this.toolStrip2);
			this.DisplayOptionsGroupBox.Controls.Add(this.allowMaxZoomCheckBox);
			this.DisplayOptionsGroupBox.Controls.Add(this.AntialiCheckBox);
			this.DisplayOptionsGroupBox.Controls.Add(this.toolStrip1);
			this.DisplayOptionsGroupBox.Controls.Add(this.DiagramStyleInfoLabel);
			this.DisplayOptionsGroupBox.Controls.Add(this.DiagramStyleToolStrip);
			this.DisplayOptionsGroupBox.Controls.Add(this.LineThickLabel);
			this.DisplayOptionsGroupBox.Controls.Add(this.LineThickNumericField);
			this.DisplayOptionsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.DisplayOptionsGroupBox.Location = new System.Drawing.Point(20, 178);
			this.DisplayOptionsGroupBox.Name = "DisplayOptionsGroupBox";
			this.DisplayOptionsGroupBox.Size = new System.Drawing.Size(443, 164);
			this.DisplayOptionsGroupBox.TabIndex = 49;
			this.DisplayOptionsGroupBox.TabStop = false;
			this.DisplayOptionsGroupBox.Text = "Display options";
			// 
			// AllowMaxZoomWarning
			// 
			this.AllowMaxZoomWarning.AutoSize = true;
			this.AllowMaxZoomWarning.Location = new System.Drawing.Point(33, 115);
			this.AllowMaxZoomWarning.Name = "AllowMaxZoomWarning";
			this.AllowMaxZoomWarning.Size = new System.Drawing.Size(398, 13);
			this.AllowMaxZoomWarning.TabIndex = 66;
			this.AllowMaxZoomWarning.Text = "Note, grid points directly at diagram borders and their connection lines are not valid!";
			// 
			// ConsiderTxtAsDataCheckBox
			// 
			this.ConsiderTxtAsDataCheckBox.AutoSize = true;
			this.ConsiderTxtAsDataCheckBox.Location = new System.Drawing.Point(16, 137);
			this.ConsiderTxtAsDataCheckBox.Name = "ConsiderTxtAsDataCheckBox";
			this.ConsiderTxtAsDataCheckBox.Size = new System.Drawing.Size(173, 17);
			this.ConsiderTxtAsDataCheckBox.TabIndex = 71;
			this.ConsiderTxtAsDataCheckBox.Text = "Consider .txt files as ASCII data";
			this.ConsiderTxtAsDataCheckBox.UseVisualStyleBackColor = true;
			// 
			// toolStrip2
			// 
			this.toolStrip2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip2.GripMargin = new System.Windows.Forms.Padding(0);
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.BoldAxesButton,
			this.boldAxesLabel});
			this.toolStrip2.Location = new System.Drawing.Point(348, 61);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip2.Size = new System.Drawing.Size(82, 27);
			this.toolStrip2.TabIndex = 48;
			// 
			// BoldAxesButton
			// 
			this.BoldAxesButton.CheckOnClick = true;
			this.BoldAxesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BoldAxesButton.Image = global::evtalio.Properties.Resources.bold;
			this.BoldAxesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BoldAxesButton.Name = "BoldAxesButton";
			this.BoldAxesButton.Size = new System.Drawing.Size(24, 24);
			this.BoldAxesButton.Text = "Highlight axes";
			this.BoldAxesButton.ToolTipText = "Show axes and labels in bold";
			// 
			// boldAxesLabel
			// 
			this.boldAxesLabel.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.boldAxesLabel.Name = "boldAxesLabel";
			this.boldAxesLabel.Size = new System.Drawing.Size(55, 24);
			this.boldAxesLabel.Text = "Bold axes";
			// 
			// allowMaxZoomCheckBox
			// 
			this.allowMaxZoomCheckBox.AutoSize = true;
			this.allowMaxZoomCheckBox.Location = new System.Drawing.Point(16, 93);
			this.allowMaxZoomCheckBox.Name = "allowMaxZoomCheckBox";
			this.allowMaxZoomCheckBox.Size = new System.Drawing.Size(138, 17);
			this.allowMaxZoomCheckBox.TabIndex = 65;
			this.allowMaxZoomCheckBox.Text = "Increase zooming ability";
			this.toolTipZoomWarning.SetToolTip(this.allowMaxZoomCheckBox, "Data points outside the diagram area won't be drawn.\r\nThis increases the zooming ability for data which contains a large area of values.\r\nHowever, lines crossing the diagram borders are not valid!");
			this.allowMaxZoomCheckBox.UseVisualStyleBackColor = true;
			// 
			// AntialiCheckBox
			// 
			this.AntialiCheckBox.AutoSize = true;
			this.AntialiCheckBox.Checked = true;
			this.AntialiCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AntialiCheckBox.Location = new System.Drawing.Point(225, 20);
			this.AntialiCheckBox.Name = "AntialiCheckBox";
			this.AntialiCheckBox.Size = new System.Drawing.Size(214, 17);
			this.AntialiCheckBox.TabIndex = 47;
			this.AntialiCheckBox.Text = "Antialiasing (smoothing of step-like lines)";
			this.AntialiCheckBox.UseVisualStyleBackColor = true;
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.DiagramGridButton,
			this.DiagramGridLabel});
			this.toolStrip1.Location = new System.Drawing.Point(223, 61);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(83, 27);
			this.toolStrip1.TabIndex = 46;
			// 
			// DiagramGridButton
			// 
			this.DiagramGridButton.CheckOnClick = true;
			this.DiagramGridButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DiagramGridButton.Image = global::evtalio.Properties.Resources.grid;
			this.DiagramGridButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DiagramGridButton.Name = "DiagramGridButton";
			this.DiagramGridButton.Size = new System.Drawing.Size(24, 24);
			this.DiagramGridButton.ToolTipText = "Show grid lines for ticks on axes";
			// 
			// DiagramGridLabel
			// 
			this.DiagramGridLabel.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.DiagramGridLabel.Name = "DiagramGridLabel";
			this.DiagramGridLabel.Size = new System.Drawing.Size(56, 24);
			this.DiagramGridLabel.Text = "Grid lines";
			// 
			// DiagramStyleInfoLabel
			// 
			this.DiagramStyleInfoLabel.AutoSize = true;
			this.DiagramStyleInfoLabel.Location = new System.Drawing.Point(13, 46);
			this.DiagramStyleInfoLabel.Name = "DiagramStyleInfoLabel";
			this.DiagramStyleInfoLabel.Size = new System.Drawing.Size(191, 13);
			this.DiagramStyleInfoLabel.TabIndex = 45;
			this.DiagramStyleInfoLabel.Text = "Alternative diagram styles for Ouput tab";
			// 
			// DiagramStyleToolStrip
			// 
			this.DiagramStyleToolStrip.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.DiagramStyleToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.DiagramStyleToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.DiagramStyleToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.DiagramStyleToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.DiagramStyleToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.CanvasStyleButton,
			this.CanvasStyleLabel});
			this.DiagramStyleToolStrip.Location = new System.Drawing.Point(16, 61);
			this.DiagramStyleToolStrip.Name = "DiagramStyleToolStrip";
			this.DiagramStyleToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.DiagramStyleToolStrip.Size = new System.Drawing.Size(162, 27);
			this.DiagramStyleToolStrip.TabIndex = 0;
			// 
			// CanvasStyleButton
			// 
			this.CanvasStyleButton.CheckOnClick = true;
			this.CanvasStyleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.CanvasStyleButton.Image = (System.Drawing.Image)resources.GetObject("CanvasStyleButton.Image");
			this.CanvasStyleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CanvasStyleButton.Name = "CanvasStyleButton";
			this.CanvasStyleButton.Size = new System.Drawing.Size(24, 24);
			this.CanvasStyleButton.Text = "Canvas style";
			this.CanvasStyleButton.ToolTipText = "Switch default diagram style to Canvas";
			// 
			// CanvasStyleLabel
			// 
			this.CanvasStyleLabel.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.CanvasStyleLabel.Name = "CanvasStyleLabel";
			this.CanvasStyleLabel.Size = new System.Drawing.Size(135, 24);
			this.CanvasStyleLabel.Text = "Canvas style background";
			// 
			// LineThickLabel
			// 
			this.LineThickLabel.AutoSize = true;
			this.LineThickLabel.Location = new System.Drawing.Point(61, 22);
			this.LineThickLabel.Name = "LineThickLabel";
			this.LineThickLabel.Size = new System.Drawing.Size(147, 13);
			this.LineThickLabel.TabIndex = 4;
			this.LineThickLabel.Text = "Line thickness for plotting (px)";
			// 
			// LineThickNumericField
			// 
			this.LineThickNumericField.DecimalPlaces = 1;
			this.LineThickNumericField.Increment = new decimal(new int[] { 2, 0, 0, 65536 });
			this.LineThickNumericField.Location = new System.Drawing.Point(16, 19);
			this.LineThickNumericField.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.LineThickNumericField.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.LineThickNumericField.Name = "LineThickNumericField";
			this.LineThickNumericField.Size = new System.Drawing.Size(43, 20);
			this.LineThickNumericField.TabIndex = 44;
			this.LineThickNumericField.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.LineThickNumericField.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// tabPage4
			// 
			this.tabPage4.AutoScroll = true;
			this.tabPage4.AutoScrollMinSize = new System.Drawing.Size(460, 530);
			this.tabPage4.Controls.Add(this.ApplyEditorButton);
			this.tabPage4.Controls.Add(this.defaultSyntaxHighlightCheckBox);
			this.tabPage4.Controls.Add(this.syntaxHighlightingGroupBox);
			this.tabPage4.Controls.Add(this.keywordcheckbox);
			this.tabPage4.Controls.Add(this.replacetabwithspacesbox);
			this.tabPage4.Controls.Add(this.label12);
			this.tabPage4.Controls.Add(this.tabSpacesNumericUpDown);
			this.tabPage4.Controls.Add(this.button8);
			this.tabPage4.Controls.Add(this.EditorFontLabel);
			this.tabPage4.Controls.Add(this.label10);
			this.tabPage4.Location = new System.Drawing.Point(4, 40);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(477, 577);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Editor";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// ApplyEditorButton
			// 
			this.ApplyEditorButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.ApplyEditorButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ApplyEditorButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ApplyEditorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ApplyEditorButton.Image = global::evtalio.Properties.Resources.reload_small_asym;
			this.ApplyEditorButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ApplyEditorButton.Location = new System.Drawing.Point(403, 500);
			this.ApplyEditorButton.Name = "ApplyEditorButton";
			this.ApplyEditorButton.Size = new System.Drawing.Size(54, 50);
			this.ApplyEditorButton.TabIndex = 75;
			this.ApplyEditorButton.Text = "Refresh";
			this.ApplyEditorButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ApplyEditorButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.infoOnWorkingDirectory.SetToolTip(this.ApplyEditorButton, "Save settings and refresh Input tab");
			this.ApplyEditorButton.UseVisualStyleBackColor = true;
			this.ApplyEditorButton.Click += new System.EventHandler(this.ApplyEditorButton_Click);
			// 
			// defaultSyntaxHighlightCheckBox
			// 
			this.defaultSyntaxHighlightCheckBox.AutoSize = true;
			this.defaultSyntaxHighlightCheckBox.Checked = true;
			this.defaultSyntaxHighlightCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.defaultSyntaxHighlightCheckBox.Location = new System.Drawing.Point(30, 156);
			this.defaultSyntaxHighlightCheckBox.Name = "defaultSyntaxHighlightCheckBox";
			this.defaultSyntaxHighlightCheckBox.Size = new System.Drawing.Size(201, 17);
			this.defaultSyntaxHighlightCheckBox.TabIndex = 62;
			this.defaultSyntaxHighlightCheckBox.Text = "Enable syntax highlighting per default";
			this.defaultSyntaxHighlightCheckBox.UseVisualStyleBackColor = true;
			// 
			// syntaxHighlightingGroupBox
			// 
			this.syntaxHighlightingGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton16);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel11);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton15);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel10);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton14);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel9);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton13);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel15);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton12);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel14);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton11);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel13);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton10);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel12);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton9);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel16);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton8);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel8);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton7);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel7);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton6);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel6);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton5);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel5);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton4);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel4);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton3);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel3);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton2);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel2);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shButton1);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shLabel1);
			this.syntaxHighlightingGroupBox.Controls.Add(this.shResetButton);
			this.syntaxHighlightingGroupBox.Location = new System.Drawing.Point(30, 190);
			this.syntaxHighlightingGroupBox.MinimumSize = new System.Drawing.Size(417, 292);
			this.syntaxHighlightingGroupBox.Name = "syntaxHighlightingGroupBox";
			this.syntaxHighlightingGroupBox.Size = new System.Drawing.Size(427, 295);
			this.syntaxHighlightingGroupBox.TabIndex = 62;
			this.syntaxHighlightingGroupBox.TabStop = false;
			this.syntaxHighlightingGroupBox.Text = "Syntax highlighting colors";
			// 
			// shButton16
			// 
			this.shButton16.Location = new System.Drawing.Point(336, 228);
			this.shButton16.Name = "shButton16";
			this.shButton16.Size = new System.Drawing.Size(75, 23);
			this.shButton16.TabIndex = 31;
			this.shButton16.UseVisualStyleBackColor = true;
			this.shButton16.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel11
			// 
			this.shLabel11.AutoSize = true;
			this.shLabel11.Location = new System.Drawing.Point(227, 88);
			this.shLabel11.Name = "shLabel11";
			this.shLabel11.Size = new System.Drawing.Size(100, 13);
			this.shLabel11.TabIndex = 20;
			this.shLabel11.Text = "conditional specifier";
			// 
			// shButton15
			// 
			this.shButton15.Location = new System.Drawing.Point(336, 199);
			this.shButton15.Name = "shButton15";
			this.shButton15.Size = new System.Drawing.Size(75, 23);
			this.shButton15.TabIndex = 29;
			this.shButton15.UseVisualStyleBackColor = true;
			this.shButton15.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel10
			// 
			this.shLabel10.AutoSize = true;
			this.shLabel10.Location = new System.Drawing.Point(227, 59);
			this.shLabel10.Name = "shLabel10";
			this.shLabel10.Size = new System.Drawing.Size(50, 13);
			this.shLabel10.TabIndex = 18;
			this.shLabel10.Text = "comment";
			// 
			// shButton14
			// 
			this.shButton14.Location = new System.Drawing.Point(336, 170);
			this.shButton14.Name = "shButton14";
			this.shButton14.Size = new System.Drawing.Size(75, 23);
			this.shButton14.TabIndex = 27;
			this.shButton14.UseVisualStyleBackColor = true;
			this.shButton14.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel9
			// 
			this.shLabel9.AutoSize = true;
			this.shLabel9.Location = new System.Drawing.Point(227, 30);
			this.shLabel9.Name = "shLabel9";
			this.shLabel9.Size = new System.Drawing.Size(67, 13);
			this.shLabel9.TabIndex = 16;
			this.shLabel9.Text = "template key";
			// 
			// shButton13
			// 
			this.shButton13.Location = new System.Drawing.Point(336, 141);
			this.shButton13.Name = "shButton13";
			this.shButton13.Size = new System.Drawing.Size(75, 23);
			this.shButton13.TabIndex = 25;
			this.shButton13.UseVisualStyleBackColor = true;
			this.shButton13.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel15
			// 
			this.shLabel15.AutoSize = true;
			this.shLabel15.Location = new System.Drawing.Point(227, 204);
			this.shLabel15.Name = "shLabel15";
			this.shLabel15.Size = new System.Drawing.Size(33, 13);
			this.shLabel15.TabIndex = 28;
			this.shLabel15.Text = "value";
			// 
			// shButton12
			// 
			this.shButton12.Location = new System.Drawing.Point(336, 112);
			this.shButton12.Name = "shButton12";
			this.shButton12.Size = new System.Drawing.Size(75, 23);
			this.shButton12.TabIndex = 23;
			this.shButton12.UseVisualStyleBackColor = true;
			this.shButton12.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel14
			// 
			this.shLabel14.AutoSize = true;
			this.shLabel14.Location = new System.Drawing.Point(227, 175);
			this.shLabel14.Name = "shLabel14";
			this.shLabel14.Size = new System.Drawing.Size(44, 13);
			this.shLabel14.TabIndex = 26;
			this.shLabel14.Text = "variable";
			// 
			// shButton11
			// 
			this.shButton11.Location = new System.Drawing.Point(336, 83);
			this.shButton11.Name = "shButton11";
			this.shButton11.Size = new System.Drawing.Size(75, 23);
			this.shButton11.TabIndex = 21;
			this.shButton11.UseVisualStyleBackColor = true;
			this.shButton11.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel13
			// 
			this.shLabel13.AutoSize = true;
			this.shLabel13.Location = new System.Drawing.Point(227, 146);
			this.shLabel13.Name = "shLabel13";
			this.shLabel13.Size = new System.Drawing.Size(32, 13);
			this.shLabel13.TabIndex = 24;
			this.shLabel13.Text = "string";
			// 
			// shButton10
			// 
			this.shButton10.Location = new System.Drawing.Point(336, 54);
			this.shButton10.Name = "shButton10";
			this.shButton10.Size = new System.Drawing.Size(75, 23);
			this.shButton10.TabIndex = 19;
			this.shButton10.UseVisualStyleBackColor = true;
			this.shButton10.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel12
			// 
			this.shLabel12.AutoSize = true;
			this.shLabel12.Location = new System.Drawing.Point(227, 117);
			this.shLabel12.Name = "shLabel12";
			this.shLabel12.Size = new System.Drawing.Size(104, 13);
			this.shLabel12.TabIndex = 22;
			this.shLabel12.Text = "conditional comment";
			// 
			// shButton9
			// 
			this.shButton9.Location = new System.Drawing.Point(336, 25);
			this.shButton9.Name = "shButton9";
			this.shButton9.Size = new System.Drawing.Size(75, 23);
			this.shButton9.TabIndex = 17;
			this.shButton9.UseVisualStyleBackColor = true;
			this.shButton9.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel16
			// 
			this.shLabel16.AutoSize = true;
			this.shLabel16.Location = new System.Drawing.Point(227, 233);
			this.shLabel16.Name = "shLabel16";
			this.shLabel16.Size = new System.Drawing.Size(64, 13);
			this.shLabel16.TabIndex = 30;
			this.shLabel16.Text = "background";
			// 
			// shButton8
			// 
			this.shButton8.Location = new System.Drawing.Point(126, 228);
			this.shButton8.Name = "shButton8";
			this.shButton8.Size = new System.Drawing.Size(75, 23);
			this.shButton8.TabIndex = 15;
			this.shButton8.UseVisualStyleBackColor = true;
			this.shButton8.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel8
			// 
			this.shLabel8.AutoSize = true;
			this.shLabel8.Location = new System.Drawing.Point(17, 233);
			this.shLabel8.Name = "shLabel8";
			this.shLabel8.Size = new System.Drawing.Size(72, 13);
			this.shLabel8.TabIndex = 14;
			this.shLabel8.Text = "arithmetic key";
			// 
			// shButton7
			// 
			this.shButton7.Location = new System.Drawing.Point(126, 199);
			this.shButton7.Name = "shButton7";
			this.shButton7.Size = new System.Drawing.Size(75, 23);
			this.shButton7.TabIndex = 13;
			this.shButton7.UseVisualStyleBackColor = true;
			this.shButton7.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel7
			// 
			this.shLabel7.AutoSize = true;
			this.shLabel7.Location = new System.Drawing.Point(17, 204);
			this.shLabel7.Name = "shLabel7";
			this.shLabel7.Size = new System.Drawing.Size(36, 13);
			this.shLabel7.TabIndex = 12;
			this.shLabel7.Text = "macro";
			// 
			// shButton6
			// 
			this.shButton6.Location = new System.Drawing.Point(126, 170);
			this.shButton6.Name = "shButton6";
			this.shButton6.Size = new System.Drawing.Size(75, 23);
			this.shButton6.TabIndex = 11;
			this.shButton6.UseVisualStyleBackColor = true;
			this.shButton6.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel6
			// 
			this.shLabel6.AutoSize = true;
			this.shLabel6.Location = new System.Drawing.Point(17, 175);
			this.shLabel6.Name = "shLabel6";
			this.shLabel6.Size = new System.Drawing.Size(59, 13);
			this.shLabel6.TabIndex = 10;
			this.shLabel6.Text = "fourth level";
			// 
			// shButton5
			// 
			this.shButton5.Location = new System.Drawing.Point(126, 141);
			this.shButton5.Name = "shButton5";
			this.shButton5.Size = new System.Drawing.Size(75, 23);
			this.shButton5.TabIndex = 9;
			this.shButton5.UseVisualStyleBackColor = true;
			this.shButton5.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel5
			// 
			this.shLabel5.AutoSize = true;
			this.shLabel5.Location = new System.Drawing.Point(17, 146);
			this.shLabel5.Name = "shLabel5";
			this.shLabel5.Size = new System.Drawing.Size(52, 13);
			this.shLabel5.TabIndex = 8;
			this.shLabel5.Text = "third level";
			// 
			// shButton4
			// 
			this.shButton4.Location = new System.Drawing.Point(126, 112);
			this.shButton4.Name = "shButton4";
			this.shButton4.Size = new System.Drawing.Size(75, 23);
			this.shButton4.TabIndex = 7;
			this.shButton4.UseVisualStyleBackColor = true;
			this.shButton4.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel4
			// 
			this.shLabel4.AutoSize = true;
			this.shLabel4.Location = new System.Drawing.Point(17, 117);
			this.shLabel4.Name = "shLabel4";
			this.shLabel4.Size = new System.Drawing.Size(67, 13);
			this.shLabel4.TabIndex = 6;
			this.shLabel4.Text = "second level";
			// 
			// shButton3
			// 
			this.shButton3.Location = new System.Drawing.Point(126, 83);
			this.shButton3.Name = "shButton3";
			this.shButton3.Size = new System.Drawing.Size(75, 23);
			this.shButton3.TabIndex = 5;
			this.shButton3.UseVisualStyleBackColor = true;
			this.shButton3.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel3
			// 
			this.shLabel3.AutoSize = true;
			this.shLabel3.Location = new System.Drawing.Point(17, 88);
			this.shLabel3.Name = "shLabel3";
			this.shLabel3.Size = new System.Drawing.Size(48, 13);
			this.shLabel3.TabIndex = 4;
			this.shLabel3.Text = "first level";
			// 
			// shButton2
			// 
			this.shButton2.Location = new System.Drawing.Point(126, 54);
			this.shButton2.Name = "shButton2";
			this.shButton2.Size = new System.Drawing.Size(75, 23);
			this.shButton2.TabIndex = 3;
			this.shButton2.UseVisualStyleBackColor = true;
			this.shButton2.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel2
			// 
			this.shLabel2.AutoSize = true;
			this.shLabel2.Location = new System.Drawing.Point(17, 59);
			this.shLabel2.Name = "shLabel2";
			this.shLabel2.Size = new System.Drawing.Size(52, 13);
			this.shLabel2.TabIndex = 2;
			this.shLabel2.Text = "zero level";
			// 
			// shButton1
			// 
			this.shButton1.Location = new System.Drawing.Point(126, 25);
			this.shButton1.Name = "shButton1";
			this.shButton1.Size = new System.Drawing.Size(75, 23);
			this.shButton1.TabIndex = 1;
			this.shButton1.UseVisualStyleBackColor = true;
			this.shButton1.Click += new System.EventHandler(this.ShButton_Click);
			// 
			// shLabel1
			// 
			this.shLabel1.AutoSize = true;
			this.shLabel1.Location = new System.Drawing.Point(17, 30);
			this.shLabel1.Name = "shLabel1";
			this.shLabel1.Size = new System.Drawing.Size(59, 13);
			this.shLabel1.TabIndex = 0;
			this.shLabel1.Text = "default text";
			// 
			// shResetButton
			// 
			this.shResetButton.Location = new System.Drawing.Point(126, 260);
			this.shResetButton.Name = "shResetButton";
			this.shResetButton.Size = new System.Drawing.Size(175, 23);
			this.shResetButton.TabIndex = 32;
			this.shResetButton.Text = "Reset to pelrerel default values";
			this.shResetButton.UseVisualStyleBackColor = true;
			this.shResetButton.Click += new System.EventHandler(this.ShResetButton_Click);
			// 
			// keywordcheckbox
			// 
			this.keywordcheckbox.AutoSize = true;
			this.keywordcheckbox.Checked = true;
			this.keywordcheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.keywordcheckbox.Location = new System.Drawing.Point(30, 125);
			this.keywordcheckbox.Name = "keywordcheckbox";
			this.keywordcheckbox.Size = new System.Drawing.Size(257, 17);
			this.keywordcheckbox.TabIndex = 61;
			this.keywordcheckbox.Text = "Enable the auto complete feature (CTRL+Space)";
			this.keywordcheckbox.UseVisualStyleBackColor = true;
			// 
			// replacetabwithspacesbox
			// 
			this.replacetabwithspacesbox.AutoSize = true;
			this.replacetabwithspacesbox.Checked = true;
			this.replacetabwithspacesbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.replacetabwithspacesbox.Location = new System.Drawing.Point(30, 57);
			this.replacetabwithspacesbox.Margin = new System.Windows.Forms.Padding(2);
			this.replacetabwithspacesbox.Name = "replacetabwithspacesbox";
			this.replacetabwithspacesbox.Size = new System.Drawing.Size(147, 17);
			this.replacetabwithspacesbox.TabIndex = 45;
			this.replacetabwithspacesbox.Text = "Replace Tab with spaces";
			this.replacetabwithspacesbox.UseVisualStyleBackColor = true;
			this.replacetabwithspacesbox.CheckedChanged += new System.EventHandler(this.replacetabwithspacesbox_CheckedChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(79, 92);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(88, 13);
			this.label12.TabIndex = 44;
			this.label12.Text = "tab stop distance";
			// 
			// tabSpacesNumericUpDown
			// 
			this.tabSpacesNumericUpDown.Location = new System.Drawing.Point(30, 88);
			this.tabSpacesNumericUpDown.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			this.tabSpacesNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.tabSpacesNumericUpDown.Name = "tabSpacesNumericUpDown";
			this.tabSpacesNumericUpDown.Size = new System.Drawing.Size(43, 20);
			this.tabSpacesNumericUpDown.TabIndex = 43;
			this.tabSpacesNumericUpDown.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.tabSpacesNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// button8
			// 
			this.button8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.button8.Location = new System.Drawing.Point(407, 21);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(40, 23);
			this.button8.TabIndex = 40;
			this.button8.Text = "...";
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new System.EventHandler(this.button3_Click);
			// 
			// EditorFontLabel
			// 
			this.EditorFontLabel.Location = new System.Drawing.Point(92, 11);
			this.EditorFontLabel.Name = "EditorFontLabel";
			this.EditorFontLabel.Size = new System.Drawing.Size(252, 43);
			this.EditorFontLabel.TabIndex = 42;
			this.EditorFontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(30, 26);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(58, 13);
			this.label10.TabIndex = 41;
			this.label10.Text = "Editor font:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LicensesTab
			// 
			this.LicensesTab.AutoScroll = true;
			this.LicensesTab.Controls.Add(this.ApplyLicensesButton);
			this.LicensesTab.Controls.Add(this.groupBoxLicenseGALRALIA);
			this.LicensesTab.Controls.Add(this.groupBoxLicenseMSB);
			this.LicensesTab.Controls.Add(this.groupBoxLicenseQCL);
			this.LicensesTab.Controls.Add(this.groupBoxLicenseTELTETOR);
			this.LicensesTab.Location = new System.Drawing.Point(4, 40);
			this.LicensesTab.Margin = new System.Windows.Forms.Padding(2);
			this.LicensesTab.Name = "LicensesTab";
			this.LicensesTab.Padding = new System.Windows.Forms.Padding(2);
			this.LicensesTab.Size = new System.Drawing.Size(477, 577);
			this.LicensesTab.TabIndex = 6;
			this.LicensesTab.Text = "Licenses";
			this.LicensesTab.UseVisualStyleBackColor = true;
			// 
			// ApplyLicensesButton
			// 
			this.ApplyLicensesButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.ApplyLicensesButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ApplyLicensesButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ApplyLicensesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ApplyLicensesButton.Image = global::evtalio.Properties.Resources.reload_small_asym;
			this.ApplyLicensesButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ApplyLicensesButton.Location = new System.Drawing.Point(408, 325);
			this.ApplyLicensesButton.Name = "ApplyLicensesButton";
			this.ApplyLicensesButton.Size = new System.Drawing.Size(54, 50);
			this.ApplyLicensesButton.TabIndex = 44;
			this.ApplyLicensesButton.Text = "Refresh";
			this.ApplyLicensesButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ApplyLicensesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.infoOnWorkingDirectory.SetToolTip(this.ApplyLicensesButton, "Save settings and check license validity");
			this.ApplyLicensesButton.UseVisualStyleBackColor = true;
			this.ApplyLicensesButton.Click += new System.EventHandler(this.ApplyLicensesButton_Click);
			// 
			// groupBoxLicenseGALRALIA
			// 
			this.groupBoxLicenseGALRALIA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxLicenseGALRALIA.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxLicenseGALRALIA.Controls.Add(this.labelValidityGALRALIA);
			this.groupBoxLicenseGALRALIA.Controls.Add(this.buttonLicensenn3);
			this.groupBoxLicenseGALRALIA.Controls.Add(this.textBoxLicenseFilenn3);
			this.groupBoxLicenseGALRALIA.Controls.Add(this.label21);
			this.groupBoxLicenseGALRALIA.Location = new System.Drawing.Point(16, 92);
			this.groupBoxLicenseGALRALIA.Name = "groupBoxLicenseGALRALIA";
			this.groupBoxLicenseGALRALIA.Size = new System.Drawing.Size(446, 68);
			this.groupBoxLicenseGALRALIA.TabIndex = 38;
			this.groupBoxLicenseGALRALIA.TabStop = false;
			this.groupBoxLicenseGALRALIA.Text = "pelrerel³ license file";
			// 
			// labelValidityGALRALIA
			// 
			this.labelValidityGALRALIA.AutoSize = true;
			this.labelValidityGALRALIA.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelValidityGALRALIA.Location = new System.Drawing.Point(281, 16);
			this.labelValidityGALRALIA.Name = "labelValidityGALRALIA";
			this.labelValidityGALRALIA.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.labelValidityGALRALIA.Size = new System.Drawing.Size(162, 13);
			this.labelValidityGALRALIA.TabIndex = 8;
			this.labelValidityGALRALIA.Text = "Specify pelrerel³ license here";
			// 
			// buttonLicensenn3
			// 
			this.buttonLicensenn3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonLicensenn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonLicensenn3.Location = new System.Drawing.Point(390, 35);
			this.buttonLicensenn3.Name = "buttonLicensenn3";
			this.buttonLicensenn3.Size = new System.Drawing.Size(40, 23);
			this.buttonLicensenn3.TabIndex = 1;
			this.buttonLicensenn3.Text = "...";
			this.buttonLicensenn3.UseVisualStyleBackColor = true;
			this.buttonLicensenn3.Click += new System.EventHandler(this.buttonLicensenn3_Click);
			// 
			// textBoxLicenseFilenn3
			// 
			this.textBoxLicenseFilenn3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxLicenseFilenn3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxLicenseFilenn3.Location = new System.Drawing.Point(16, 37);
			this.textBoxLicenseFilenn3.Name = "textBoxLicenseFilenn3";
			this.textBoxLicenseFilenn3.Size = new System.Drawing.Size(368, 20);
			this.textBoxLicenseFilenn3.TabIndex = 6;
			this.textBoxLicenseFilenn3.TextChanged += new System.EventHandler(this.textBoxLicenseFilenn3_TextChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(13, 21);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(63, 13);
			this.label21.TabIndex = 6;
			this.label21.Text = "License file:";
			// 
			// groupBoxLicenseMSB
			// 
			this.groupBoxLicenseMSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxLicenseMSB.Controls.Add(this.labelValidityMSB);
			this.groupBoxLicenseMSB.Controls.Add(this.buttonLicenseFileMSB);
			this.groupBoxLicenseMSB.Controls.Add(this.textBoxLicenseFileMSB);
			this.groupBoxLicenseMSB.Controls.Add(this.label16);
			this.groupBoxLicenseMSB.Location = new System.Drawing.Point(16, 242);
			this.groupBoxLicenseMSB.Name = "groupBoxLicenseMSB";
			this.groupBoxLicenseMSB.Size = new System.Drawing.Size(446, 68);
			this.groupBoxLicenseMSB.TabIndex = 42;
			this.groupBoxLicenseMSB.TabStop = false;
			this.groupBoxLicenseMSB.Text = "pelrerel.MSB license file";
			// 
			// labelValidityMSB
			// 
			this.labelValidityMSB.AutoSize = true;
			this.labelValidityMSB.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelValidityMSB.Location = new System.Drawing.Point(258, 16);
			this.labelValidityMSB.Name = "labelValidityMSB";
			this.labelValidityMSB.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.labelValidityMSB.Size = new System.Drawing.Size(185, 13);
			this.labelValidityMSB.TabIndex = 8;
			this.labelValidityMSB.Text = "Specify pelrerel.MSB license here";
			// 
			// buttonLicenseFileMSB
			// 
			this.buttonLicenseFileMSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonLicenseFileMSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonLicenseFileMSB.Location = new System.Drawing.Point(390, 35);
			this.buttonLicenseFileMSB.Name = "buttonLicenseFileMSB";
			this.buttonLicenseFileMSB.Size = new System.Drawing.Size(40, 23);
			this.buttonLicenseFileMSB.TabIndex = 1;
			this.buttonLicenseFileMSB.Text = "...";
			this.buttonLicenseFileMSB.UseVisualStyleBackColor = true;
			this.buttonLicenseFileMSB.Click += new System.EventHandler(this.buttonLicenseFileMSB_Click);
			// 
			// textBoxLicenseFileMSB
			// 
			this.textBoxLicenseFileMSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxLicenseFileMSB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxLicenseFileMSB.Location = new System.Drawing.Point(16, 37);
			this.textBoxLicenseFileMSB.Name = "textBoxLicenseFileMSB";
			this.textBoxLicenseFileMSB.Size = new System.Drawing.Size(368, 20);
			this.textBoxLicenseFileMSB.TabIndex = 6;
			this.textBoxLicenseFileMSB.TextChanged += new System.EventHandler(this.textBoxLicenseFileMSB_TextChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(13, 21);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(63, 13);
			this.label16.TabIndex = 6;
			this.label16.Text = "License file:";
			// 
			// groupBoxLicenseQCL
			// 
			this.groupBoxLicenseQCL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxLicenseQCL.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxLicenseQCL.Controls.Add(this.labelValidityQCL);
			this.groupBoxLicenseQCL.Controls.Add(this.buttonLicenseFileQCL);
			this.groupBoxLicenseQCL.Controls.Add(this.textBoxLicenseFileQCL);
			this.groupBoxLicenseQCL.Controls.Add(this.label20);
			this.groupBoxLicenseQCL.Location = new System.Drawing.Point(16, 167);
			this.groupBoxLicenseQCL.Name = "groupBoxLicenseQCL";
			this.groupBoxLicenseQCL.Size = new System.Drawing.Size(446, 68);
			this.groupBoxLicenseQCL.TabIndex = 41;
			this.groupBoxLicenseQCL.TabStop = false;
			this.groupBoxLicenseQCL.Text = "pelrerel.NEGF license file";
			// 
			// labelValidityQCL
			// 
			this.labelValidityQCL.AutoSize = true;
			this.labelValidityQCL.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelValidityQCL.Location = new System.Drawing.Point(252, 16);
			this.labelValidityQCL.Name = "labelValidityQCL";
			this.labelValidityQCL.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.labelValidityQCL.Size = new System.Drawing.Size(191, 13);
			this.labelValidityQCL.TabIndex = 8;
			this.labelValidityQCL.Text = "Specify pelrerel.NEGF license here";
			// 
			// buttonLicenseFileQCL
			// 
			this.buttonLicenseFileQCL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonLicenseFileQCL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonLicenseFileQCL.Location = new System.Drawing.Point(390, 35);
			this.buttonLicenseFileQCL.Name = "buttonLicenseFileQCL";
			this.buttonLicenseFileQCL.Size = new System.Drawing.Size(40, 23);
			this.buttonLicenseFileQCL.TabIndex = 1;
			this.buttonLicenseFileQCL.Text = "...";
			this.buttonLicenseFileQCL.UseVisualStyleBackColor = true;
			this.buttonLicenseFileQCL.Click += new System.EventHandler(this.buttonLicenseFileQCL_Click);
			// 
			// textBoxLicenseFileQCL
			// 
			this.textBoxLicenseFileQCL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxLicenseFileQCL.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxLicenseFileQCL.Location = new System.Drawing.Point(16, 37);
			this.textBoxLicenseFileQCL.Name = "textBoxLicenseFileQCL";
			this.textBoxLicenseFileQCL.Size = new System.Drawing.Size(368, 20);
			this.textBoxLicenseFileQCL.TabIndex = 6;
			this.textBoxLicenseFileQCL.TextChanged += new System.EventHandler(this.textBoxLicenseFileQCL_TextChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(13, 21);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(63, 13);
			this.label20.TabIndex = 6;
			this.label20.Text = "License file:";
			// 
			// groupBoxLicenseTELTETOR
			// 
			this.groupBoxLicenseTELTETOR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxLicenseTELTETOR.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxLicenseTELTETOR.Controls.Add(this.labelValidityTELTETOR);
			this.groupBoxLicenseTELTETOR.Controls.Add(this.buttonLicenseFilennp);
			this.groupBoxLicenseTELTETOR.Controls.Add(this.textBoxLicenseFilennp);
			this.groupBoxLicenseTELTETOR.Controls.Add(this.label13);
			this.groupBoxLicenseTELTETOR.Location = new System.Drawing.Point(16, 18);
			this.groupBoxLicenseTELTETOR.Name = "groupBoxLicenseTELTETOR";
			this.groupBoxLicenseTELTETOR.Size = new System.Drawing.Size(446, 68);
			this.groupBoxLicenseTELTETOR.TabIndex = 37;
			this.groupBoxLicenseTELTETOR.TabStop = false;
			this.groupBoxLicenseTELTETOR.Text = "pelrerel++ license file";
			// 
			// labelValidityTELTETOR
			// 
			this.labelValidityTELTETOR.AutoSize = true;
			this.labelValidityTELTETOR.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelValidityTELTETOR.Location = new System.Drawing.Point(272, 16);
			this.labelValidityTELTETOR.Name = "labelValidityTELTETOR";
			this.labelValidityTELTETOR.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.labelValidityTELTETOR.Size = new System.Drawing.Size(171, 13);
			this.labelValidityTELTETOR.TabIndex = 7;
			this.labelValidityTELTETOR.Text = "Specify pelrerel++ license here";
			// 
			// buttonLicenseFilennp
			// 
			this.buttonLicenseFilennp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonLicenseFilennp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonLicenseFilennp.Location = new System.Drawing.Point(390, 35);
			this.buttonLicenseFilennp.Name = "buttonLicenseFilennp";
			this.buttonLicenseFilennp.Size = new System.Drawing.Size(40, 23);
			this.buttonLicenseFilennp.TabIndex = 1;
			this.buttonLicenseFilennp.Text = "...";
			this.buttonLicenseFilennp.UseVisualStyleBackColor = true;
			this.buttonLicenseFilennp.Click += new System.EventHandler(this.buttonLicenseFilennp_Click);
			// 
			// textBoxLicenseFilennp
			// 
			this.textBoxLicenseFilennp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxLicenseFilennp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxLicenseFilennp.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxLicenseFilennp.Location = new System.Drawing.Point(16, 37);
			this.textBoxLicenseFilennp.Name = "textBoxLicenseFilennp";
			this.textBoxLicenseFilennp.Size = new System.Drawing.Size(368, 20);
			this.textBoxLicenseFilennp.TabIndex = 6;
			this.textBoxLicenseFilennp.TextChanged += new System.EventHandler(this.textBoxLicenseFilennp_TextChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(13, 21);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(63, 13);
			this.label13.TabIndex = 6;
			this.label13.Text = "License file:";
			// 
			// tabPage5
			// 
			this.tabPage5.AutoScroll = true;
			this.tabPage5.Controls.Add(this.groupBox1);
			this.tabPage5.Controls.Add(this.groupBox_database_teltetor);
			this.tabPage5.Controls.Add(this.groupBox_database_MSB);
			this.tabPage5.Controls.Add(this.groupBox_database_galralia);
			this.tabPage5.Location = new System.Drawing.Point(4, 40);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(477, 577);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Material database";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.NegfPPDtbaseButton);
			this.groupBox1.Controls.Add(this.NegfPPDtbaseTB);
			this.groupBox1.Controls.Add(this.NegfPPDtbaseLabel);
			this.groupBox1.Controls.Add(this.NegfCsharpDtbaseButton);
			this.groupBox1.Controls.Add(this.NegfCsharpDtbaseTB);
			this.groupBox1.Controls.Add(this.NegfCsharpDtbaseLabel);
			this.groupBox1.Location = new System.Drawing.Point(16, 160);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(446, 111);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "pelrerel.NEGF";
			// 
			// NegfPPDtbaseButton
			// 
			this.NegfPPDtbaseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.NegfPPDtbaseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.NegfPPDtbaseButton.Location = new System.Drawing.Point(391, 78);
			this.NegfPPDtbaseButton.Name = "NegfPPDtbaseButton";
			this.NegfPPDtbaseButton.Size = new System.Drawing.Size(40, 23);
			this.NegfPPDtbaseButton.TabIndex = 7;
			this.NegfPPDtbaseButton.Text = "...";
			this.NegfPPDtbaseButton.UseVisualStyleBackColor = true;
			this.NegfPPDtbaseButton.Click += new System.EventHandler(this.NegfPPDtbaseButton_Click);
			// 
			// NegfPPDtbaseTB
			// 
			this.NegfPPDtbaseTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.NegfPPDtbaseTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.NegfPPDtbaseTB.Location = new System.Drawing.Point(16, 80);
			this.NegfPPDtbaseTB.Name = "NegfPPDtbaseTB";
			this.NegfPPDtbaseTB.Size = new System.Drawing.Size(368, 20);
			this.NegfPPDtbaseTB.TabIndex = 8;
			// 
			// NegfPPDtbaseLabel
			// 
			this.NegfPPDtbaseLabel.AutoSize = true;
			this.NegfPPDtbaseLabel.Location = new System.Drawing.Point(14, 64);
			this.NegfPPDtbaseLabel.Name = "NegfPPDtbaseLabel";
			this.NegfPPDtbaseLabel.Size = new System.Drawing.Size(149, 13);
			this.NegfPPDtbaseLabel.TabIndex = 9;
			this.NegfPPDtbaseLabel.Text = "pelrerel.NEGF (C++, new version) database file:";
			// 
			// NegfCsharpDtbaseButton
			// 
			this.NegfCsharpDtbaseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.NegfCsharpDtbaseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.NegfCsharpDtbaseButton.Location = new System.Drawing.Point(390, 32);
			this.NegfCsharpDtbaseButton.Name = "NegfCsharpDtbaseButton";
			this.NegfCsharpDtbaseButton.Size = new System.Drawing.Size(40, 23);
			this.NegfCsharpDtbaseButton.TabIndex = 0;
			this.NegfCsharpDtbaseButton.Text = "...";
			this.NegfCsharpDtbaseButton.UseVisualStyleBackColor = true;
			this.NegfCsharpDtbaseButton.Click += new System.EventHandler(this.NegfDtbaseCsharpButton_Click);
			// 
			// NegfCsharpDtbaseTB
			// 
			this.NegfCsharpDtbaseTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.NegfCsharpDtbaseTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.NegfCsharpDtbaseTB.Location = new System.Drawing.Point(15, 34);
			this.NegfCsharpDtbaseTB.Name = "NegfCsharpDtbaseTB";
			this.NegfCsharpDtbaseTB.Size = new System.Drawing.Size(368, 20);
			this.NegfCsharpDtbaseTB.TabIndex = 5;
			// 
			// NegfCsharpDtbaseLabel
			// 
			this.NegfCsharpDtbaseLabel.AutoSize = true;
			this.NegfCsharpDtbaseLabel.Location = new System.Drawing.Point(13, 18);
			this.NegfCsharpDtbaseLabel.Name = "NegfCsharpDtbaseLabel";
			this.NegfCsharpDtbaseLabel.Size = new System.Drawing.Size(187, 13);
			this.NegfCsharpDtbaseLabel.TabIndex = 6;
			this.NegfCsharpDtbaseLabel.Text = "pelrerel.NEGF_classic (C#) database file:";
			// 
			// groupBox_database_teltetor
			// 
			this.groupBox_database_teltetor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_database_teltetor.Controls.Add(this.buttonDatabase_teltetor);
			this.groupBox_database_teltetor.Controls.Add(this.textBoxDatabase_teltetor);
			this.groupBox_database_teltetor.Controls.Add(this.label_database_teltetor);
			this.groupBox_database_teltetor.Location = new System.Drawing.Point(16, 20);
			this.groupBox_database_teltetor.Name = "groupBox_database_teltetor";
			this.groupBox_database_teltetor.Size = new System.Drawing.Size(446, 64);
			this.groupBox_database_teltetor.TabIndex = 28;
			this.groupBox_database_teltetor.TabStop = false;
			this.groupBox_database_teltetor.Text = "pelrerel++";
			// 
			// buttonDatabase_teltetor
			// 
			this.buttonDatabase_teltetor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonDatabase_teltetor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonDatabase_teltetor.Location = new System.Drawing.Point(390, 32);
			this.buttonDatabase_teltetor.Name = "buttonDatabase_teltetor";
			this.buttonDatabase_teltetor.Size = new System.Drawing.Size(40, 23);
			this.buttonDatabase_teltetor.TabIndex = 0;
			this.buttonDatabase_teltetor.Text = "...";
			this.buttonDatabase_teltetor.UseVisualStyleBackColor = true;
			this.buttonDatabase_teltetor.Click += new System.EventHandler(this.buttonDatabaseFile_teltetor_Click);
			// 
			// textBoxDatabase_teltetor
			// 
			this.textBoxDatabase_teltetor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxDatabase_teltetor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxDatabase_teltetor.Location = new System.Drawing.Point(15, 34);
			this.textBoxDatabase_teltetor.Name = "textBoxDatabase_teltetor";
			this.textBoxDatabase_teltetor.Size = new System.Drawing.Size(368, 20);
			this.textBoxDatabase_teltetor.TabIndex = 5;
			// 
			// label_database_teltetor
			// 
			this.label_database_teltetor.AutoSize = true;
			this.label_database_teltetor.Location = new System.Drawing.Point(13, 18);
			this.label_database_teltetor.Name = "label_database_teltetor";
			this.label_database_teltetor.Size = new System.Drawing.Size(129, 13);
			this.label_database_teltetor.TabIndex = 6;
			this.label_database_teltetor.Text = "pelrerel++ database file:";
			// 
			// groupBox_database_MSB
			// 
			this.groupBox_database_MSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_database_MSB.Controls.Add(this.buttonDatabase_MSB);
			this.groupBox_database_MSB.Controls.Add(this.textBoxDatabase_MSB);
			this.groupBox_database_MSB.Controls.Add(this.label_database_MSB);
			this.groupBox_database_MSB.Location = new System.Drawing.Point(16, 278);
			this.groupBox_database_MSB.Name = "groupBox_database_MSB";
			this.groupBox_database_MSB.Size = new System.Drawing.Size(446, 64);
			this.groupBox_database_MSB.TabIndex = 28;
			this.groupBox_database_MSB.TabStop = false;
			this.groupBox_database_MSB.Text = "pelrerel.MSB";
			// 
			// buttonDatabase_MSB
			// 
			this.buttonDatabase_MSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonDatabase_MSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonDatabase_MSB.Location = new System.Drawing.Point(390, 32);
			this.buttonDatabase_MSB.Name = "buttonDatabase_MSB";
			this.buttonDatabase_MSB.Size = new System.Drawing.Size(40, 23);
			this.buttonDatabase_MSB.TabIndex = 0;
			this.buttonDatabase_MSB.Text = "...";
			this.buttonDatabase_MSB.UseVisualStyleBackColor = true;
			this.buttonDatabase_MSB.Click += new System.EventHandler(this.buttonDatabaseFile_MSB_Click);
			// 
			// textBoxDatabase_MSB
			// 
			this.textBoxDatabase_MSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxDatabase_MSB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxDatabase_MSB.Location = new System.Drawing.Point(15, 34);
			this.textBoxDatabase_MSB.Name = "textBoxDatabase_MSB";
			this.textBoxDatabase_MSB.Size = new System.Drawing.Size(368, 20);
			this.textBoxDatabase_MSB.TabIndex = 5;
			// 
			// label_database_MSB
			// 
			this.label_database_MSB.AutoSize = true;
			this.label_database_MSB.Location = new System.Drawing.Point(13, 18);
			this.label_database_MSB.Name = "label_database_MSB";
			this.label_database_MSB.Size = new System.Drawing.Size(143, 13);
			this.label_database_MSB.TabIndex = 6;
			this.label_database_MSB.Text = "pelrerel.MSB database file:";
			// 
			// groupBox_database_galralia
			// 
			this.groupBox_database_galralia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox_database_galralia.Controls.Add(this.buttonDatabase_galralia);
			this.groupBox_database_galralia.Controls.Add(this.textBoxDatabase_galralia);
			this.groupBox_database_galralia.Controls.Add(this.label_database_galralia);
			this.groupBox_database_galralia.Location = new System.Drawing.Point(16, 90);
			this.groupBox_database_galralia.Name = "groupBox_database_galralia";
			this.groupBox_database_galralia.Size = new System.Drawing.Size(446, 64);
			this.groupBox_database_galralia.TabIndex = 27;
			this.groupBox_database_galralia.TabStop = false;
			this.groupBox_database_galralia.Text = "pelrerel³";
			// 
			// buttonDatabase_galralia
			// 
			this.buttonDatabase_galralia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonDatabase_galralia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonDatabase_galralia.Location = new System.Drawing.Point(390, 32);
			this.buttonDatabase_galralia.Name = "buttonDatabase_galralia";
			this.buttonDatabase_galralia.Size = new System.Drawing.Size(40, 23);
			this.buttonDatabase_galralia.TabIndex = 0;
			this.buttonDatabase_galralia.Text = "...";
			this.buttonDatabase_galralia.UseVisualStyleBackColor = true;
			this.buttonDatabase_galralia.Click += new System.EventHandler(this.buttonDatabaseFile_galralia_Click);
			// 
			// textBoxDatabase_galralia
			// 
			this.textBoxDatabase_galralia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxDatabase_galralia.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxDatabase_galralia.Location = new System.Drawing.Point(15, 34);
			this.textBoxDatabase_galralia.Name = "textBoxDatabase_galralia";
			this.textBoxDatabase_galralia.Size = new System.Drawing.Size(368, 20);
			this.textBoxDatabase_galralia.TabIndex = 5;
			// 
			// label_database_galralia
			// 
			this.label_database_galralia.AutoSize = true;
			this.label_database_galralia.Location = new System.Drawing.Point(13, 18);
			this.label_database_galralia.Name = "label_database_galralia";
			this.label_database_galralia.Size = new System.Drawing.Size(120, 13);
			this.label_database_galralia.TabIndex = 6;
			this.label_database_galralia.Text = "pelrerel³ database file:";
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.PriorityComboBox);
			this.tabPage1.Controls.Add(this.groupSimProperties);
			this.tabPage1.Controls.Add(this.groupBoxOutputFolder);
			this.tabPage1.Location = new System.Drawing.Point(4, 40);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(477, 577);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Simulation";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(21, 211);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(131, 13);
			this.label11.TabIndex = 54;
			this.label11.Text = "Simulation process priority:";
			// 
			// PriorityComboBox
			// 
			this.PriorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PriorityComboBox.FormattingEnabled = true;
			this.PriorityComboBox.Items.AddRange(new object[] {
			"Normal",
			"Below Normal",
			"Low"});
			this.PriorityComboBox.Location = new System.Drawing.Point(158, 208);
			this.PriorityComboBox.Name = "PriorityComboBox";
			this.PriorityComboBox.Size = new System.Drawing.Size(95, 21);
			this.PriorityComboBox.TabIndex = 53;
			// 
			// groupSimProperties
			// 
			this.groupSimProperties.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupSimProperties.Controls.Add(this.label77);
			this.groupSimProperties.Controls.Add(this.maxThreadsPerSimEdit);
			this.groupSimProperties.Controls.Add(this.label6);
			this.groupSimProperties.Controls.Add(this.maxSimThreadsEdit);
			this.groupSimProperties.Controls.Add(this.lockSimControls);
			this.groupSimProperties.Location = new System.Drawing.Point(15, 84);
			this.groupSimProperties.Name = "groupSimProperties";
			this.groupSimProperties.Size = new System.Drawing.Size(447, 107);
			this.groupSimProperties.TabIndex = 40;
			this.groupSimProperties.TabStop = false;
			this.groupSimProperties.Text = "Simulation properties - Parallel execution";
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.Location = new System.Drawing.Point(65, 75);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(327, 13);
			this.label77.TabIndex = 46;
			this.label77.Text = "Maximum number of threads per simulation (0 for automatic decision)";
			// 
			// maxThreadsPerSimEdit
			// 
			this.maxThreadsPerSimEdit.Location = new System.Drawing.Point(15, 73);
			this.maxThreadsPerSimEdit.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			this.maxThreadsPerSimEdit.Name = "maxThreadsPerSimEdit";
			this.maxThreadsPerSimEdit.Size = new System.Drawing.Size(43, 20);
			this.maxThreadsPerSimEdit.TabIndex = 45;
			this.maxThreadsPerSimEdit.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.maxThreadsPerSimEdit.ValueChanged += new System.EventHandler(this.maxThreadsPerSimEdit_ValueChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(65, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(219, 13);
			this.label6.TabIndex = 44;
			this.label6.Text = "Maximum number of simultaneous simulations";
			// 
			// maxSimThreadsEdit
			// 
			this.maxSimThreadsEdit.Location = new System.Drawing.Point(16, 19);
			this.maxSimThreadsEdit.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			this.maxSimThreadsEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.maxSimThreadsEdit.Name = "maxSimThreadsEdit";
			this.maxSimThreadsEdit.Size = new System.Drawing.Size(43, 20);
			this.maxSimThreadsEdit.TabIndex = 43;
			this.maxSimThreadsEdit.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.maxSimThreadsEdit.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.maxSimThreadsEdit.ValueChanged += new System.EventHandler(this.maxSimThreadsEdit_ValueChanged);
			// 
			// lockSimControls
			// 
			this.lockSimControls.BackColor = System.Drawing.Color.Transparent;
			this.lockSimControls.BackgroundImage = global::evtalio.Properties.Resources.linkContourSmall;
			this.lockSimControls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.lockSimControls.Checked = true;
			this.lockSimControls.CheckState = System.Windows.Forms.CheckState.Checked;
			this.lockSimControls.FlatAppearance.BorderColor = System.Drawing.SystemColors.AppWorkspace;
			this.lockSimControls.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ButtonFace;
			this.lockSimControls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lockSimControls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lockSimControls.Location = new System.Drawing.Point(16, 40);
			this.lockSimControls.Name = "lockSimControls";
			this.lockSimControls.Size = new System.Drawing.Size(125, 31);
			this.lockSimControls.TabIndex = 42;
			this.lockSimControls.Text = "Locked";
			this.lockSimControls.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.lockSimControls.UseVisualStyleBackColor = false;
			this.lockSimControls.CheckedChanged += new System.EventHandler(this.lockSimControls_CheckedChanged);
			// 
			// groupBoxOutputFolder
			// 
			this.groupBoxOutputFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxOutputFolder.Controls.Add(this.simOutputEdit);
			this.groupBoxOutputFolder.Controls.Add(this.buttonOutputFolder);
			this.groupBoxOutputFolder.Controls.Add(this.label5);
			this.groupBoxOutputFolder.Location = new System.Drawing.Point(15, 10);
			this.groupBoxOutputFolder.Name = "groupBoxOutputFolder";
			this.groupBoxOutputFolder.Size = new System.Drawing.Size(447, 68);
			this.groupBoxOutputFolder.TabIndex = 38;
			this.groupBoxOutputFolder.TabStop = false;
			this.groupBoxOutputFolder.Text = "Output folder";
			// 
			// simOutputEdit
			// 
			this.simOutputEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.simOutputEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.simOutputEdit.Location = new System.Drawing.Point(14, 35);
			this.simOutputEdit.Name = "simOutputEdit";
			this.simOutputEdit.Size = new System.Drawing.Size(369, 20);
			this.simOutputEdit.TabIndex = 10;
			this.simOutputEdit.Leave += new System.EventHandler(this.simOutputEdit_Leave);
			// 
			// buttonOutputFolder
			// 
			this.buttonOutputFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOutputFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonOutputFolder.Location = new System.Drawing.Point(391, 35);
			this.buttonOutputFolder.Name = "buttonOutputFolder";
			this.buttonOutputFolder.Size = new System.Drawing.Size(40, 23);
			this.buttonOutputFolder.TabIndex = 3;
			this.buttonOutputFolder.Text = "...";
			this.buttonOutputFolder.UseVisualStyleBackColor = true;
			this.buttonOutputFolder.Click += new System.EventHandler(this.button6_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(392, 13);
			this.label5.TabIndex = 29;
			this.label5.Text = "Simulation output folder (Be careful because simulation output can exceed 1 GB!):";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.executablesTab);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.LicensesTab);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage8);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(6, 6);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(485, 621);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl1.TabIndex = 2;
			// 
			// executablesTab
			// 
			this.executablesTab.AutoScroll = true;
			this.executablesTab.Controls.Add(this.useTeltetorForMsbCheckBox);
			this.executablesTab.Controls.Add(this.groupBoxAdditionalCommandLineArgument);
			this.executablesTab.Controls.Add(this.groupBoxpelrerelNEGF);
			this.executablesTab.Controls.Add(this.groupBoxpelrerelMSB);
			this.executablesTab.Controls.Add(this.groupBoxpelrerel3);
			this.executablesTab.Controls.Add(this.groupBoxpelrerelplus);
			this.executablesTab.Location = new System.Drawing.Point(4, 40);
			this.executablesTab.Name = "executablesTab";
			this.executablesTab.Padding = new System.Windows.Forms.Padding(3);
			this.executablesTab.Size = new System.Drawing.Size(477, 577);
			this.executablesTab.TabIndex = 10;
			this.executablesTab.Text = "Executable";
			this.executablesTab.UseVisualStyleBackColor = true;
			// 
			// useTeltetorForMsbCheckBox
			// 
			this.useTeltetorForMsbCheckBox.AutoSize = true;
			this.useTeltetorForMsbCheckBox.Location = new System.Drawing.Point(15, 420);
			this.useTeltetorForMsbCheckBox.Name = "useTeltetorForMsbCheckBox";
			this.useTeltetorForMsbCheckBox.Size = new System.Drawing.Size(327, 17);
			this.useTeltetorForMsbCheckBox.TabIndex = 66;
			this.useTeltetorForMsbCheckBox.Text = "Use the pelrerel++ executable to run pelrerel.MSB input files";
			this.useTeltetorForMsbCheckBox.UseVisualStyleBackColor = true;
			this.useTeltetorForMsbCheckBox.CheckedChanged += new System.EventHandler(this.UseTeltetorForMsbCheckBox_CheckedChanged);
			// 
			// groupBoxAdditionalCommandLineArgument
			// 
			this.groupBoxAdditionalCommandLineArgument.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxAdditionalCommandLineArgument.Controls.Add(this.textBoxAdditionalCommandLineArgument);
			this.groupBoxAdditionalCommandLineArgument.Controls.Add(this.label14);
			this.groupBoxAdditionalCommandLineArgument.Location = new System.Drawing.Point(15, 507);
			this.groupBoxAdditionalCommandLineArgument.Name = "groupBoxAdditionalCommandLineArgument";
			this.groupBoxAdditionalCommandLineArgument.Size = new System.Drawing.Size(447, 64);
			this.groupBoxAdditionalCommandLineArgument.TabIndex = 54;
			this.groupBoxAdditionalCommandLineArgument.TabStop = false;
			this.groupBoxAdditionalCommandLineArgument.Text = "Additional arguments passed to the executable";
			// 
			// textBoxAdditionalCommandLineArgument
			// 
			this.textBoxAdditionalCommandLineArgument.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxAdditionalCommandLineArgument.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textBoxAdditionalCommandLineArgument.Location = new System.Drawing.Point(16, 37);
			this.textBoxAdditionalCommandLineArgument.Name = "textBoxAdditionalCommandLineArgument";
			this.textBoxAdditionalCommandLineArgument.Size = new System.Drawing.Size(409, 20);
			this.textBoxAdditionalCommandLineArgument.TabIndex = 6;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(13, 21);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(76, 13);
			this.label14.TabIndex = 6;
			this.label14.Text = "Command line:";
			// 
			// groupBoxpelrerelNEGF
			// 
			this.groupBoxpelrerelNEGF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxpelrerelNEGF.Controls.Add(this.useNegfPPVrsCheckBox);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfCsharpExeWinButton);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfCsharpExeWinTB);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfCsharpExeWinLabel);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfPPExeLinButton);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfPPExeLinTB);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfPPExeLinLabel);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfPPExeWinButton);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfPPExeWinTB);
			this.groupBoxpelrerelNEGF.Controls.Add(this.NegfPPExeWinLabel);
			this.groupBoxpelrerelNEGF.Location = new System.Drawing.Point(15, 235);
			this.groupBoxpelrerelNEGF.Name = "groupBoxpelrerelNEGF";
			this.groupBoxpelrerelNEGF.Size = new System.Drawing.Size(447, 179);
			this.groupBoxpelrerelNEGF.TabIndex = 32;
			this.groupBoxpelrerelNEGF.TabStop = false;
			this.groupBoxpelrerelNEGF.Text = "pelrerel.NEGF";
			// 
			// useNegfPPVrsCheckBox
			// 
			this.useNegfPPVrsCheckBox.AutoSize = true;
			this.useNegfPPVrsCheckBox.Location = new System.Drawing.Point(6, 20);
			this.useNegfPPVrsCheckBox.Name = "useNegfPPVrsCheckBox";
			this.useNegfPPVrsCheckBox.Size = new System.Drawing.Size(225, 17);
			this.useNegfPPVrsCheckBox.TabIndex = 67;
			this.useNegfPPVrsCheckBox.Text = "Use the pelrerel.NEGF executable (C++, new version)";
			this.useNegfPPVrsCheckBox.UseVisualStyleBackColor = true;
			this.useNegfPPVrsCheckBox.CheckedChanged += new System.EventHandler(this.UseNegfPPVrsCheckBox_CheckedChanged);
			// 
			// NegfCsharpExeWinButton
			// 
			this.NegfCsharpExeWinButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.NegfCsharpExeWinButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.NegfCsharpExeWinButton.Location = new System.Drawing.Point(391, 58);
			this.NegfCsharpExeWinButton.Name = "NegfCsharpExeWinButton";
			this.NegfCsharpExeWinButton.Size = new System.Drawing.Size(40, 23);
			this.NegfCsharpExeWinButton.TabIndex = 11;
			this.NegfCsharpExeWinButton.Text = "...";
			this.NegfCsharpExeWinButton.UseVisualStyleBackColor = true;
			this.NegfCsharpExeWinButton.Click += new System.EventHandler(this.NegfCsharpExeWinButton_Click);
			// 
			// NegfCsharpExeWinTB
			// 
			this.NegfCsharpExeWinTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.NegfCsharpExeWinTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.NegfCsharpExeWinTB.Location = new System.Drawing.Point(16, 61);
			this.NegfCsharpExeWinTB.Name = "NegfCsharpExeWinTB";
			this.NegfCsharpExeWinTB.Size = new System.Drawing.Size(369, 20);
			this.NegfCsharpExeWinTB.TabIndex = 13;
			// 
			// NegfCsharpExeWinLabel
			// 
			this.NegfCsharpExeWinLabel.AutoSize = true;
			this.NegfCsharpExeWinLabel.Location = new System.Drawing.Point(13, 45);
			this.NegfCsharpExeWinLabel.Name = "NegfCsharpExeWinLabel";
			this.NegfCsharpExeWinLabel.Size = new System.Drawing.Size(257, 13);
			this.NegfCsharpExeWinLabel.TabIndex = 12;
			this.NegfCsharpExeWinLabel.Text = "pelrerel.NEGF_classic (C#) executable file for Windows:";
			// 
			// NegfPPExeLinButton
			// 
			this.NegfPPExeLinButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.NegfPPExeLinButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.NegfPPExeLinButton.Location = new System.Drawing.Point(391, 146);
			this.NegfPPExeLinButton.Name = "NegfPPExeLinButton";
			this.NegfPPExeLinButton.Size = new System.Drawing.Size(40, 23);
			this.NegfPPExeLinButton.TabIndex = 8;
			this.NegfPPExeLinButton.Text = "...";
			this.NegfPPExeLinButton.UseVisualStyleBackColor = true;
			this.NegfPPExeLinButton.Click += new System.EventHandler(this.NegfPPExeLinButton_Click);
			// 
			// NegfPPExeLinTB
			// 
			this.NegfPPExeLinTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.NegfPPExeLinTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.NegfPPExeLinTB.Location = new System.Drawing.Point(16, 148);
			this.NegfPPExeLinTB.Name = "NegfPPExeLinTB";
			this.NegfPPExeLinTB.Size = new System.Drawing.Size(369, 20);
			this.NegfPPExeLinTB.TabIndex = 10;
			// 
			// NegfPPExeLinLabel
			// 
			this.NegfPPExeLinLabel.AutoSize = true;
			this.NegfPPExeLinLabel.Location = new System.Drawing.Point(13, 132);
			this.NegfPPExeLinLabel.Name = "NegfPPExeLinLabel";
			this.NegfPPExeLinLabel.Size = new System.Drawing.Size(200, 13);
			this.NegfPPExeLinLabel.TabIndex = 9;
			this.NegfPPExeLinLabel.Text = "pelrerel.NEGF executable file for Linux:";
			// 
			// NegfPPExeWinButton
			// 
			this.NegfPPExeWinButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.NegfPPExeWinButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.NegfPPExeWinButton.Location = new System.Drawing.Point(391, 103);
			this.NegfPPExeWinButton.Name = "NegfPPExeWinButton";
			this.NegfPPExeWinButton.Size = new System.Drawing.Size(40, 23);
			this.NegfPPExeWinButton.TabIndex = 2;
			this.NegfPPExeWinButton.Text = "...";
			this.NegfPPExeWinButton.UseVisualStyleBackColor = true;
			this.NegfPPExeWinButton.Click += new System.EventHandler(this.NegfPPExeWinButton_Click);
			// 
			// NegfPPExeWinTB
			// 
			this.NegfPPExeWinTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.NegfPPExeWinTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.NegfPPExeWinTB.Location = new System.Drawing.Point(16, 105);
			this.NegfPPExeWinTB.Name = "NegfPPExeWinTB";
			this.NegfPPExeWinTB.Size = new System.Drawing.Size(369, 20);
			this.NegfPPExeWinTB.TabIndex = 7;
			// 
			// NegfPPExeWinLabel
			// 
			this.NegfPPExeWinLabel.AutoSize = true;
			this.NegfPPExeWinLabel.Location = new System.Drawing.Point(13, 89);
			this.NegfPPExeWinLabel.Name = "NegfPPExeWinLabel";
			this.NegfPPExeWinLabel.Size = new System.Drawing.Size(219, 13);
			this.NegfPPExeWinLabel.TabIndex = 6;
			this.NegfPPExeWinLabel.Text = "pelrerel.NEGF executable file for Windows:";
			// 
			// groupBoxpelrerelMSB
			// 
			this.groupBoxpelrerelMSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxpelrerelMSB.Controls.Add(this.buttonMSB);
			this.groupBoxpelrerelMSB.Controls.Add(this.MSBExecutableEdit);
			this.groupBoxpelrerelMSB.Controls.Add(this.label3);
			this.groupBoxpelrerelMSB.Location = new System.Drawing.Point(15, 437);
			this.groupBoxpelrerelMSB.Name = "groupBoxpelrerelMSB";
			this.groupBoxpelrerelMSB.Size = new System.Drawing.Size(447, 65);
			this.groupBoxpelrerelMSB.TabIndex = 31;
			this.groupBoxpelrerelMSB.TabStop = false;
			this.groupBoxpelrerelMSB.Text = "pelrerel.MSB";
			// 
			// buttonMSB
			// 
			this.buttonMSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonMSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonMSB.Location = new System.Drawing.Point(391, 32);
			this.buttonMSB.Name = "buttonMSB";
			this.buttonMSB.Size = new System.Drawing.Size(40, 23);
			this.buttonMSB.TabIndex = 2;
			this.buttonMSB.Text = "...";
			this.buttonMSB.UseVisualStyleBackColor = true;
			this.buttonMSB.Click += new System.EventHandler(this.buttonMSB_Click);
			// 
			// MSBExecutableEdit
			// 
			this.MSBExecutableEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.MSBExecutableEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.MSBExecutableEdit.Location = new System.Drawing.Point(16, 34);
			this.MSBExecutableEdit.Name = "MSBExecutableEdit";
			this.MSBExecutableEdit.Size = new System.Drawing.Size(369, 20);
			this.MSBExecutableEdit.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 18);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(151, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "pelrerel.MSB executable file:";
			// 
			// groupBoxpelrerel3
			// 
			this.groupBoxpelrerel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxpelrerel3.Controls.Add(this.nn3ExeLinButton);
			this.groupBoxpelrerel3.Controls.Add(this.nn3ExeLinTB);
			this.groupBoxpelrerel3.Controls.Add(this.nn3ExeLinLabel);
			this.groupBoxpelrerel3.Controls.Add(this.nn3ExeWinButton);
			this.groupBoxpelrerel3.Controls.Add(this.nn3ExeWinTB);
			this.groupBoxpelrerel3.Controls.Add(this.nn3ExeWinLabel);
			this.groupBoxpelrerel3.Location = new System.Drawing.Point(15, 121);
			this.groupBoxpelrerel3.Name = "groupBoxpelrerel3";
			this.groupBoxpelrerel3.Size = new System.Drawing.Size(447, 108);
			this.groupBoxpelrerel3.TabIndex = 30;
			this.groupBoxpelrerel3.TabStop = false;
			this.groupBoxpelrerel3.Text = "pelrerel³";
			// 
			// nn3ExeLinButton
			// 
			this.nn3ExeLinButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.nn3ExeLinButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.nn3ExeLinButton.Location = new System.Drawing.Point(390, 75);
			this.nn3ExeLinButton.Name = "nn3ExeLinButton";
			this.nn3ExeLinButton.Size = new System.Drawing.Size(40, 23);
			this.nn3ExeLinButton.TabIndex = 7;
			this.nn3ExeLinButton.Text = "...";
			this.nn3ExeLinButton.UseVisualStyleBackColor = true;
			this.nn3ExeLinButton.Click += new System.EventHandler(this.nn3ExeLinButton_Click);
			// 
			// nn3ExeLinTB
			// 
			this.nn3ExeLinTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.nn3ExeLinTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.nn3ExeLinTB.Location = new System.Drawing.Point(14, 77);
			this.nn3ExeLinTB.Name = "nn3ExeLinTB";
			this.nn3ExeLinTB.Size = new System.Drawing.Size(369, 20);
			this.nn3ExeLinTB.TabIndex = 8;
			// 
			// nn3ExeLinLabel
			// 
			this.nn3ExeLinLabel.AutoSize = true;
			this.nn3ExeLinLabel.Location = new System.Drawing.Point(12, 61);
			this.nn3ExeLinLabel.Name = "nn3ExeLinLabel";
			this.nn3ExeLinLabel.Size = new System.Drawing.Size(171, 13);
			this.nn3ExeLinLabel.TabIndex = 9;
			this.nn3ExeLinLabel.Text = "pelrerel³ executable file for Linux:";
			// 
			// nn3ExeWinButton
			// 
			this.nn3ExeWinButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.nn3ExeWinButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.nn3ExeWinButton.Location = new System.Drawing.Point(391, 32);
			this.nn3ExeWinButton.Name = "nn3ExeWinButton";
			this.nn3ExeWinButton.Size = new System.Drawing.Size(40, 23);
			this.nn3ExeWinButton.TabIndex = 0;
			this.nn3ExeWinButton.Text = "...";
			this.nn3ExeWinButton.UseVisualStyleBackColor = true;
			this.nn3ExeWinButton.Click += new System.EventHandler(this.nn3ExeWinButton_Click);
			// 
			// nn3ExeWinTB
			// 
			this.nn3ExeWinTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.nn3ExeWinTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.nn3ExeWinTB.Location = new System.Drawing.Point(15, 34);
			this.nn3ExeWinTB.Name = "nn3ExeWinTB";
			this.nn3ExeWinTB.Size = new System.Drawing.Size(369, 20);
			this.nn3ExeWinTB.TabIndex = 5;
			// 
			// nn3ExeWinLabel
			// 
			this.nn3ExeWinLabel.AutoSize = true;
			this.nn3ExeWinLabel.Location = new System.Drawing.Point(13, 18);
			this.nn3ExeWinLabel.Name = "nn3ExeWinLabel";
			this.nn3ExeWinLabel.Size = new System.Drawing.Size(190, 13);
			this.nn3ExeWinLabel.TabIndex = 6;
			this.nn3ExeWinLabel.Text = "pelrerel³ executable file for Windows:";
			// 
			// groupBoxpelrerelplus
			// 
			this.groupBoxpelrerelplus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxpelrerelplus.Controls.Add(this.teltetorExeLinButton);
			this.groupBoxpelrerelplus.Controls.Add(this.teltetorExeLinTB);
			this.groupBoxpelrerelplus.Controls.Add(this.teltetorExeLinLabel);
			this.groupBoxpelrerelplus.Controls.Add(this.teltetorExeWinButton);
			this.groupBoxpelrerelplus.Controls.Add(this.teltetorExeWinTB);
			this.groupBoxpelrerelplus.Controls.Add(this.teltetorExeWinLabel);
			this.groupBoxpelrerelplus.Location = new System.Drawing.Point(15, 8);
			this.groupBoxpelrerelplus.Name = "groupBoxpelrerelplus";
			this.groupBoxpelrerelplus.Size = new System.Drawing.Size(447, 108);
			this.groupBoxpelrerelplus.TabIndex = 28;
			this.groupBoxpelrerelplus.TabStop = false;
			this.groupBoxpelrerelplus.Text = "pelrerel++";
			// 
			// teltetorExeLinButton
			// 
			this.teltetorExeLinButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.teltetorExeLinButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.teltetorExeLinButton.Location = new System.Drawing.Point(391, 76);
			this.teltetorExeLinButton.Name = "teltetorExeLinButton";
			this.teltetorExeLinButton.Size = new System.Drawing.Size(40, 23);
			this.teltetorExeLinButton.TabIndex = 7;
			this.teltetorExeLinButton.Text = "...";
			this.teltetorExeLinButton.UseVisualStyleBackColor = true;
			this.teltetorExeLinButton.Click += new System.EventHandler(this.teltetorExeLinButton_Click);
			// 
			// teltetorExeLinTB
			// 
			this.teltetorExeLinTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.teltetorExeLinTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.teltetorExeLinTB.Location = new System.Drawing.Point(16, 77);
			this.teltetorExeLinTB.Name = "teltetorExeLinTB";
			this.teltetorExeLinTB.Size = new System.Drawing.Size(369, 20);
			this.teltetorExeLinTB.TabIndex = 8;
			// 
			// teltetorExeLinLabel
			// 
			this.teltetorExeLinLabel.AutoSize = true;
			this.teltetorExeLinLabel.Location = new System.Drawing.Point(13, 61);
			this.teltetorExeLinLabel.Name = "teltetorExeLinLabel";
			this.teltetorExeLinLabel.Size = new System.Drawing.Size(180, 13);
			this.teltetorExeLinLabel.TabIndex = 9;
			this.teltetorExeLinLabel.Text = "pelrerel++ executable file for Linux:";
			// 
			// teltetorExeWinButton
			// 
			this.teltetorExeWinButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.teltetorExeWinButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.teltetorExeWinButton.Location = new System.Drawing.Point(391, 33);
			this.teltetorExeWinButton.Name = "teltetorExeWinButton";
			this.teltetorExeWinButton.Size = new System.Drawing.Size(40, 23);
			this.teltetorExeWinButton.TabIndex = 1;
			this.teltetorExeWinButton.Text = "...";
			this.teltetorExeWinButton.UseVisualStyleBackColor = true;
			this.teltetorExeWinButton.Click += new System.EventHandler(this.teltetorExeWinButton_Click);
			// 
			// teltetorExeWinTB
			// 
			this.teltetorExeWinTB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.teltetorExeWinTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.teltetorExeWinTB.Location = new System.Drawing.Point(16, 34);
			this.teltetorExeWinTB.Name = "teltetorExeWinTB";
			this.teltetorExeWinTB.Size = new System.Drawing.Size(369, 20);
			this.teltetorExeWinTB.TabIndex = 6;
			// 
			// teltetorExeWinLabel
			// 
			this.teltetorExeWinLabel.AutoSize = true;
			this.teltetorExeWinLabel.Location = new System.Drawing.Point(13, 18);
			this.teltetorExeWinLabel.Name = "teltetorExeWinLabel";
			this.teltetorExeWinLabel.Size = new System.Drawing.Size(199, 13);
			this.teltetorExeWinLabel.TabIndex = 6;
			this.teltetorExeWinLabel.Text = "pelrerel++ executable file for Windows:";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.groupBox8);
			this.tabPage7.Controls.Add(this.groupBox7);
			this.tabPage7.Controls.Add(this.groupBox5);
			this.tabPage7.Controls.Add(this.groupBox3);
			this.tabPage7.Controls.Add(this.groupBox2);
			this.tabPage7.Location = new System.Drawing.Point(4, 40);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(477, 577);
			this.tabPage7.TabIndex = 8;
			this.tabPage7.Text = "Custom executable";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox8.Controls.Add(this.customOutputFolder);
			this.groupBox8.Controls.Add(this.label29);
			this.groupBox8.Location = new System.Drawing.Point(11, 392);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(456, 75);
			this.groupBox8.TabIndex = 56;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "HTCondor: Output folder and files (transfer_output_files = ...)";
			// 
			// customOutputFolder
			// 
			this.customOutputFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.customOutputFolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.customOutputFolder.Location = new System.Drawing.Point(16, 37);
			this.customOutputFolder.Name = "customOutputFolder";
			this.customOutputFolder.Size = new System.Drawing.Size(418, 20);
			this.customOutputFolder.TabIndex = 11;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(13, 21);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(421, 13);
			this.label29.TabIndex = 6;
			this.label29.Text = "String of output to be transfered: (use default: '.', or multiple entries separated by comma)";
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox7.Controls.Add(this.infoOnWorkingDirectoryExe);
			this.groupBox7.Controls.Add(this.WDexecutableRadioButton);
			this.groupBox7.Controls.Add(this.WDoutputRadioButton);
			this.groupBox7.Location = new System.Drawing.Point(11, 299);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(456, 86);
			this.groupBox7.TabIndex = 55;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Working directory";
			// 
			// infoOnWorkingDirectoryExe
			// 
			this.infoOnWorkingDirectoryExe.AutoSize = true;
			this.infoOnWorkingDirectoryExe.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.infoOnWorkingDirectoryExe.FlatAppearance.BorderSize = 0;
			this.infoOnWorkingDirectoryExe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.infoOnWorkingDirectoryExe.Image = global::evtalio.Properties.Resources.light_bulb_small;
			this.infoOnWorkingDirectoryExe.Location = new System.Drawing.Point(210, 47);
			this.infoOnWorkingDirectoryExe.Name = "infoOnWorkingDirectoryExe";
			this.infoOnWorkingDirectoryExe.Size = new System.Drawing.Size(26, 26);
			this.infoOnWorkingDirectoryExe.TabIndex = 10;
			this.infoOnWorkingDirectoryExe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.infoOnWorkingDirectory.SetToolTip(this.infoOnWorkingDirectoryExe, resources.GetString("infoOnWorkingDirectoryExe.ToolTip"));
			this.infoOnWorkingDirectoryExe.UseVisualStyleBackColor = true;
			// 
			// WDexecutableRadioButton
			// 
			this.WDexecutableRadioButton.AutoSize = true;
			this.WDexecutableRadioButton.Location = new System.Drawing.Point(17, 52);
			this.WDexecutableRadioButton.Name = "WDexecutableRadioButton";
			this.WDexecutableRadioButton.Size = new System.Drawing.Size(187, 17);
			this.WDexecutableRadioButton.TabIndex = 9;
			this.WDexecutableRadioButton.Text = "Directory of executable (only local)";
			this.WDexecutableRadioButton.UseVisualStyleBackColor = true;
			// 
			// WDoutputRadioButton
			// 
			this.WDoutputRadioButton.AutoSize = true;
			this.WDoutputRadioButton.Checked = true;
			this.WDoutputRadioButton.Location = new System.Drawing.Point(17, 24);
			this.WDoutputRadioButton.Name = "WDoutputRadioButton";
			this.WDoutputRadioButton.Size = new System.Drawing.Size(324, 17);
			this.WDoutputRadioButton.TabIndex = 8;
			this.WDoutputRadioButton.TabStop = true;
			this.WDoutputRadioButton.Text = "Simulation output folder (recommended for local and HTCondor)";
			this.WDoutputRadioButton.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox5.Controls.Add(this.customIdentifier);
			this.groupBox5.Controls.Add(this.label23);
			this.groupBox5.Location = new System.Drawing.Point(11, 218);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(456, 75);
			this.groupBox5.TabIndex = 55;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Input file identifier";
			// 
			// customIdentifier
			// 
			this.customIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.customIdentifier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.customIdentifier.Location = new System.Drawing.Point(16, 37);
			this.customIdentifier.Name = "customIdentifier";
			this.customIdentifier.Size = new System.Drawing.Size(418, 20);
			this.customIdentifier.TabIndex = 7;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(13, 21);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(248, 13);
			this.label23.TabIndex = 6;
			this.label23.Text = "Keyword to identify input file for custom executable:";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox3.Controls.Add(this.label25);
			this.groupBox3.Controls.Add(this.customCommandLine);
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Location = new System.Drawing.Point(11, 474);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(456, 91);
			this.groupBox3.TabIndex = 54;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Additional arguments passed to the executable";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(14, 60);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(374, 13);
			this.label25.TabIndex = 7;
			this.label25.Text = "(Use $INPUTFILE to automatically add name of input file at a certain position.)";
			// 
			// customCommandLine
			// 
			this.customCommandLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.customCommandLine.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.customCommandLine.Location = new System.Drawing.Point(16, 37);
			this.customCommandLine.Name = "customCommandLine";
			this.customCommandLine.Size = new System.Drawing.Size(418, 20);
			this.customCommandLine.TabIndex = 12;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(13, 21);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(76, 13);
			this.label22.TabIndex = 6;
			this.label22.Text = "Command line:";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.label28);
			this.groupBox2.Controls.Add(this.label27);
			this.groupBox2.Controls.Add(this.customFolderBrowseButton);
			this.groupBox2.Controls.Add(this.customFolderPath);
			this.groupBox2.Controls.Add(this.label26);
			this.groupBox2.Controls.Add(this.customDatabaseBrowseButton);
			this.groupBox2.Controls.Add(this.customDatabasePath);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.customExeBrowseButton);
			this.groupBox2.Controls.Add(this.customExecutablePath);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Location = new System.Drawing.Point(11, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(456, 200);
			this.groupBox2.TabIndex = 28;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Files and folders needed for execution";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(14, 170);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(308, 13);
			this.label28.TabIndex = 14;
			this.label28.Text = "Make sure all relative paths match your required folder structure.";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(14, 153);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(436, 13);
			this.label27.TabIndex = 13;
			this.label27.Text = "In case of cluster computing, this folder and all subfolders will be copied next to executable.";
			// 
			// customFolderBrowseButton
			// 
			this.customFolderBrowseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.customFolderBrowseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.customFolderBrowseButton.Location = new System.Drawing.Point(401, 129);
			this.customFolderBrowseButton.Name = "customFolderBrowseButton";
			this.customFolderBrowseButton.Size = new System.Drawing.Size(40, 23);
			this.customFolderBrowseButton.TabIndex = 5;
			this.customFolderBrowseButton.Text = "...";
			this.customFolderBrowseButton.UseVisualStyleBackColor = true;
			this.customFolderBrowseButton.Click += new System.EventHandler(this.CustomFolderBrowseButton_Click);
			// 
			// customFolderPath
			// 
			this.customFolderPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.customFolderPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.customFolderPath.Location = new System.Drawing.Point(17, 130);
			this.customFolderPath.Name = "customFolderPath";
			this.customFolderPath.Size = new System.Drawing.Size(378, 20);
			this.customFolderPath.TabIndex = 6;
			this.customFolderPath.Leave += new System.EventHandler(this.CustomFolderPath_Leave);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(14, 113);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(210, 13);
			this.label26.TabIndex = 12;
			this.label26.Text = "Path to folder with additional files: (optional)";
			// 
			// customDatabaseBrowseButton
			// 
			this.customDatabaseBrowseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.customDatabaseBrowseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.customDatabaseBrowseButton.Location = new System.Drawing.Point(401, 81);
			this.customDatabaseBrowseButton.Name = "customDatabaseBrowseButton";
			this.customDatabaseBrowseButton.Size = new System.Drawing.Size(40, 23);
			this.customDatabaseBrowseButton.TabIndex = 3;
			this.customDatabaseBrowseButton.Text = "...";
			this.customDatabaseBrowseButton.UseVisualStyleBackColor = true;
			this.customDatabaseBrowseButton.Click += new System.EventHandler(this.CustomDatabaseBrowseButton_Click);
			// 
			// customDatabasePath
			// 
			this.customDatabasePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.customDatabasePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.customDatabasePath.Location = new System.Drawing.Point(17, 82);
			this.customDatabasePath.Name = "customDatabasePath";
			this.customDatabasePath.Size = new System.Drawing.Size(378, 20);
			this.customDatabasePath.TabIndex = 4;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(14, 66);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(153, 13);
			this.label24.TabIndex = 9;
			this.label24.Text = "Path to database file: (optional)";
			// 
			// customExeBrowseButton
			// 
			this.customExeBrowseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.customExeBrowseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.customExeBrowseButton.Location = new System.Drawing.Point(400, 33);
			this.customExeBrowseButton.Name = "customExeBrowseButton";
			this.customExeBrowseButton.Size = new System.Drawing.Size(40, 23);
			this.customExeBrowseButton.TabIndex = 1;
			this.customExeBrowseButton.Text = "...";
			this.customExeBrowseButton.UseVisualStyleBackColor = true;
			this.customExeBrowseButton.Click += new System.EventHandler(this.CustomExeBrowseButton_Click);
			// 
			// customExecutablePath
			// 
			this.customExecutablePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.customExecutablePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.customExecutablePath.Location = new System.Drawing.Point(16, 34);
			this.customExecutablePath.Name = "customExecutablePath";
			this.customExecutablePath.Size = new System.Drawing.Size(378, 20);
			this.customExecutablePath.TabIndex = 2;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(13, 18);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(115, 13);
			this.label19.TabIndex = 6;
			this.label19.Text = "Path to executable file:";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.ExportGroupBox);
			this.tabPage8.Controls.Add(this.groupBoxPython);
			this.tabPage8.Location = new System.Drawing.Point(4, 40);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(477, 577);
			this.tabPage8.TabIndex = 9;
			this.tabPage8.Text = "Data export";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// ExportGroupBox
			// 
			this.ExportGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ExportGroupBox.Controls.Add(this.ExportInfoLabel);
			this.ExportGroupBox.Controls.Add(this.VisualToolGroupBox);
			this.ExportGroupBox.Controls.Add(this.TexteditorGroupBox);
			this.ExportGroupBox.Controls.Add(this.ParaviewGroupBox);
			this.ExportGroupBox.Location = new System.Drawing.Point(13, 16);
			this.ExportGroupBox.Name = "ExportGroupBox";
			this.ExportGroupBox.Size = new System.Drawing.Size(447, 343);
			this.ExportGroupBox.TabIndex = 49;
			this.ExportGroupBox.TabStop = false;
			this.ExportGroupBox.Text = "Export options";
			// 
			// ExportInfoLabel
			// 
			this.ExportInfoLabel.AutoSize = true;
			this.ExportInfoLabel.Location = new System.Drawing.Point(13, 20);
			this.ExportInfoLabel.Name = "ExportInfoLabel";
			this.ExportInfoLabel.Size = new System.Drawing.Size(381, 13);
			this.ExportInfoLabel.TabIndex = 49;
			this.ExportInfoLabel.Text = "To export and open files directly from output tab, you can specify software here.";
			// 
			// VisualToolGroupBox
			// 
			this.VisualToolGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.VisualToolGroupBox.Controls.Add(this.VisualToolFormatLabel);
			this.VisualToolGroupBox.Controls.Add(this.VisualToolOpenButton);
			this.VisualToolGroupBox.Controls.Add(this.VisualToolPathLabel);
			this.VisualToolGroupBox.Controls.Add(this.VisualToolPath);
			this.VisualToolGroupBox.Controls.Add(this.VisualToolInfoLabel);
			this.VisualToolGroupBox.Location = new System.Drawing.Point(16, 240);
			this.VisualToolGroupBox.Name = "VisualToolGroupBox";
			this.VisualToolGroupBox.Size = new System.Drawing.Size(413, 86);
			this.VisualToolGroupBox.TabIndex = 48;
			this.VisualToolGroupBox.TabStop = false;
			this.VisualToolGroupBox.Text = "Visualization Tool - custom";
			// 
			// VisualToolFormatLabel
			// 
			this.VisualToolFormatLabel.AutoSize = true;
			this.VisualToolFormatLabel.Location = new System.Drawing.Point(213, 18);
			this.VisualToolFormatLabel.Name = "VisualToolFormatLabel";
			this.VisualToolFormatLabel.Size = new System.Drawing.Size(61, 13);
			this.VisualToolFormatLabel.TabIndex = 9;
			this.VisualToolFormatLabel.Text = "(All formats)";
			// 
			// VisualToolOpenButton
			// 
			this.VisualToolOpenButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.VisualToolOpenButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.VisualToolOpenButton.Location = new System.Drawing.Point(357, 51);
			this.VisualToolOpenButton.Name = "VisualToolOpenButton";
			this.VisualToolOpenButton.Size = new System.Drawing.Size(40, 23);
			this.VisualToolOpenButton.TabIndex = 8;
			this.VisualToolOpenButton.Text = "...";
			this.VisualToolOpenButton.UseVisualStyleBackColor = true;
			this.VisualToolOpenButton.Click += new System.EventHandler(this.VisualToolOpenButton_Click);
			// 
			// VisualToolPathLabel
			// 
			this.VisualToolPathLabel.AutoSize = true;
			this.VisualToolPathLabel.Location = new System.Drawing.Point(13, 37);
			this.VisualToolPathLabel.Name = "VisualToolPathLabel";
			this.VisualToolPathLabel.Size = new System.Drawing.Size(84, 13);
			this.VisualToolPathLabel.TabIndex = 7;
			this.VisualToolPathLabel.Text = "Installation path:";
			// 
			// VisualToolPath
			// 
			this.VisualToolPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.VisualToolPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.VisualToolPath.Location = new System.Drawing.Point(16, 53);
			this.VisualToolPath.Name = "VisualToolPath";
			this.VisualToolPath.Size = new System.Drawing.Size(335, 20);
			this.VisualToolPath.TabIndex = 6;
			// 
			// VisualToolInfoLabel
			// 
			this.VisualToolInfoLabel.AutoSize = true;
			this.VisualToolInfoLabel.Location = new System.Drawing.Point(13, 18);
			this.VisualToolInfoLabel.Name = "VisualToolInfoLabel";
			this.VisualToolInfoLabel.Size = new System.Drawing.Size(194, 13);
			this.VisualToolInfoLabel.TabIndex = 3;
			this.VisualToolInfoLabel.Text = "Specify your favorite Visualization Tool. ";
			// 
			// TexteditorGroupBox
			// 
			this.TexteditorGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.TexteditorGroupBox.Controls.Add(this.TexteditorFormatLabel);
			this.TexteditorGroupBox.Controls.Add(this.TexteditorOpenButton);
			this.TexteditorGroupBox.Controls.Add(this.TexteditorPathLabel);
			this.TexteditorGroupBox.Controls.Add(this.TexteditorPath);
			this.TexteditorGroupBox.Controls.Add(this.TextEditorInfoLabel);
			this.TexteditorGroupBox.Location = new System.Drawing.Point(16, 147);
			this.TexteditorGroupBox.Name = "TexteditorGroupBox";
			this.TexteditorGroupBox.Size = new System.Drawing.Size(413, 86);
			this.TexteditorGroupBox.TabIndex = 48;
			this.TexteditorGroupBox.TabStop = false;
			this.TexteditorGroupBox.Text = "Text Editor - custom";
			// 
			// TexteditorFormatLabel
			// 
			this.TexteditorFormatLabel.AutoSize = true;
			this.TexteditorFormatLabel.Location = new System.Drawing.Point(182, 18);
			this.TexteditorFormatLabel.Name = "TexteditorFormatLabel";
			this.TexteditorFormatLabel.Size = new System.Drawing.Size(61, 13);
			this.TexteditorFormatLabel.TabIndex = 9;
			this.TexteditorFormatLabel.Text = "(All formats)";
			// 
			// TexteditorOpenButton
			// 
			this.TexteditorOpenButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.TexteditorOpenButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.TexteditorOpenButton.Location = new System.Drawing.Point(357, 51);
			this.TexteditorOpenButton.Name = "TexteditorOpenButton";
			this.TexteditorOpenButton.Size = new System.Drawing.Size(40, 23);
			this.TexteditorOpenButton.TabIndex = 8;
			this.TexteditorOpenButton.Text = "...";
			this.TexteditorOpenButton.UseVisualStyleBackColor = true;
			this.TexteditorOpenButton.Click += new System.EventHandler(this.TexteditorOpenButton_Click);
			// 
			// TexteditorPathLabel
			// 
			this.TexteditorPathLabel.AutoSize = true;
			this.TexteditorPathLabel.Location = new System.Drawing.Point(13, 37);
			this.TexteditorPathLabel.Name = "TexteditorPathLabel";
			this.TexteditorPathLabel.Size = new System.Drawing.Size(84, 13);
			this.TexteditorPathLabel.TabIndex = 7;
			this.TexteditorPathLabel.Text = "Installation path:";
			// 
			// TexteditorPath
			// 
			this.TexteditorPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.TexteditorPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TexteditorPath.Location = new System.Drawing.Point(16, 53);
			this.TexteditorPath.Name = "TexteditorPath";
			this.TexteditorPath.Size = new System.Drawing.Size(335, 20);
			this.TexteditorPath.TabIndex = 6;
			// 
			// TextEditorInfoLabel
			// 
			this.TextEditorInfoLabel.AutoSize = true;
			this.TextEditorInfoLabel.Location = new System.Drawing.Point(13, 18);
			this.TextEditorInfoLabel.Name = "TextEditorInfoLabel";
			this.TextEditorInfoLabel.Size = new System.Drawing.Size(163, 13);
			this.TextEditorInfoLabel.TabIndex = 3;
			this.TextEditorInfoLabel.Text = "Specify your favorite Text Editor. ";
			// 
			// ParaviewGroupBox
			// 
			this.ParaviewGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ParaviewGroupBox.Controls.Add(this.ParaviewFormatLabel);
			this.ParaviewGroupBox.Controls.Add(this.paraviewOpenButton);
			this.ParaviewGroupBox.Controls.Add(this.ParaviewPathLabel);
			this.ParaviewGroupBox.Controls.Add(this.paraviewPath);
			this.ParaviewGroupBox.Controls.Add(this.ParaviewInfoLabel);
			this.ParaviewGroupBox.Location = new System.Drawing.Point(16, 39);
			this.ParaviewGroupBox.Name = "ParaviewGroupBox";
			this.ParaviewGroupBox.Size = new System.Drawing.Size(413, 102);
			this.ParaviewGroupBox.TabIndex = 47;
			this.ParaviewGroupBox.TabStop = false;
			this.ParaviewGroupBox.Text = "Paraview";
			// 
			// ParaviewFormatLabel
			// 
			this.ParaviewFormatLabel.AutoSize = true;
			this.ParaviewFormatLabel.Location = new System.Drawing.Point(13, 37);
			this.ParaviewFormatLabel.Name = "ParaviewFormatLabel";
			this.ParaviewFormatLabel.Size = new System.Drawing.Size(88, 13);
			this.ParaviewFormatLabel.TabIndex = 9;
			this.ParaviewFormatLabel.Text = "(Only *.vtr format)";
			// 
			// paraviewOpenButton
			// 
			this.paraviewOpenButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.paraviewOpenButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.paraviewOpenButton.Location = new System.Drawing.Point(357, 70);
			this.paraviewOpenButton.Name = "paraviewOpenButton";
			this.paraviewOpenButton.Size = new System.Drawing.Size(40, 23);
			this.paraviewOpenButton.TabIndex = 8;
			this.paraviewOpenButton.Text = "...";
			this.paraviewOpenButton.UseVisualStyleBackColor = true;
			this.paraviewOpenButton.Click += new System.EventHandler(this.paraviewOpenButton_Click);
			// 
			// ParaviewPathLabel
			// 
			this.ParaviewPathLabel.AutoSize = true;
			this.ParaviewPathLabel.Location = new System.Drawing.Point(13, 56);
			this.ParaviewPathLabel.Name = "ParaviewPathLabel";
			this.ParaviewPathLabel.Size = new System.Drawing.Size(130, 13);
			this.ParaviewPathLabel.TabIndex = 7;
			this.ParaviewPathLabel.Text = "Paraview installation path:";
			// 
			// paraviewPath
			// 
			this.paraviewPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.paraviewPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.paraviewPath.Location = new System.Drawing.Point(16, 72);
			this.paraviewPath.Name = "paraviewPath";
			this.paraviewPath.Size = new System.Drawing.Size(335, 20);
			this.paraviewPath.TabIndex = 6;
			// 
			// ParaviewInfoLabel
			// 
			this.ParaviewInfoLabel.AutoSize = true;
			this.ParaviewInfoLabel.Location = new System.Drawing.Point(13, 18);
			this.ParaviewInfoLabel.Name = "ParaviewInfoLabel";
			this.ParaviewInfoLabel.Size = new System.Drawing.Size(321, 13);
			this.ParaviewInfoLabel.TabIndex = 3;
			this.ParaviewInfoLabel.Text = "Result files of 2D and 3D simulations can be exported to Paraview.";
			// 
			// groupBoxPython
			// 
			this.groupBoxPython.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxPython.Controls.Add(this.buttonPython);
			this.groupBoxPython.Controls.Add(this.pythonExecutableEdit);
			this.groupBoxPython.Controls.Add(this.labelPy);
			this.groupBoxPython.Location = new System.Drawing.Point(13, 365);
			this.groupBoxPython.Name = "groupBoxPython";
			this.groupBoxPython.Size = new System.Drawing.Size(447, 75);
			this.groupBoxPython.TabIndex = 30;
			this.groupBoxPython.TabStop = false;
			this.groupBoxPython.Text = "Postprocessing via Python scripts";
			// 
			// buttonPython
			// 
			this.buttonPython.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonPython.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonPython.Location = new System.Drawing.Point(373, 32);
			this.buttonPython.Name = "buttonPython";
			this.buttonPython.Size = new System.Drawing.Size(40, 23);
			this.buttonPython.TabIndex = 2;
			this.buttonPython.Text = "...";
			this.buttonPython.UseVisualStyleBackColor = true;
			this.buttonPython.Click += new System.EventHandler(this.ButtonPython_Click);
			// 
			// pythonExecutableEdit
			// 
			this.pythonExecutableEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pythonExecutableEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.pythonExecutableEdit.Location = new System.Drawing.Point(16, 34);
			this.pythonExecutableEdit.Name = "pythonExecutableEdit";
			this.pythonExecutableEdit.Size = new System.Drawing.Size(351, 20);
			this.pythonExecutableEdit.TabIndex = 7;
			// 
			// labelPy
			// 
			this.labelPy.AutoSize = true;
			this.labelPy.Location = new System.Drawing.Point(13, 18);
			this.labelPy.Name = "labelPy";
			this.labelPy.Size = new System.Drawing.Size(114, 13);
			this.labelPy.TabIndex = 6;
			this.labelPy.Text = "Python executable file:";
			// 
			// fontDialog2
			// 
			this.fontDialog2.AllowVerticalFonts = false;
			this.fontDialog2.FontMustExist = true;
			this.fontDialog2.ShowEffects = false;
			// 
			// gpltFontDialog
			// 
			this.gpltFontDialog.AllowVerticalFonts = false;
			this.gpltFontDialog.FontMustExist = true;
			this.gpltFontDialog.ShowEffects = false;
			// 
			// openGpltStyleFileDialog
			// 
			this.openGpltStyleFileDialog.DefaultExt = "plt";
			this.openGpltStyleFileDialog.Filter = "Gnuplot files|*.plt|All files|*.*";
			// 
			// openFileDialogPythonExe
			// 
			this.openFileDialogPythonExe.DefaultExt = "exe";
			this.openFileDialogPythonExe.Filter = "Executable files|*.exe|All files|*.*";
			// 
			// openFileDialogExecutable_custom
			// 
			this.openFileDialogExecutable_custom.DefaultExt = "exe";
			this.openFileDialogExecutable_custom.Filter = "Executable files|*.exe;*.bat|All files|*.*";
			this.openFileDialogExecutable_custom.Title = "Choose custom executable file ";
			// 
			// openFileDialogDatabase_custom
			// 
			this.openFileDialogDatabase_custom.Title = "Choose your custom database file";
			// 
			// infoOnWorkingDirectory
			// 
			this.infoOnWorkingDirectory.AutoPopDelay = 20000;
			this.infoOnWorkingDirectory.InitialDelay = 500;
			this.infoOnWorkingDirectory.ReshowDelay = 100;
			// 
			// folderBrowserDialog_custom
			// 
			this.folderBrowserDialog_custom.Description = "Set folder which contains necessary files and folders";
			this.folderBrowserDialog_custom.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// outputDelayToolTip
			// 
			this.outputDelayToolTip.AutoPopDelay = 10000;
			this.outputDelayToolTip.InitialDelay = 500;
			this.outputDelayToolTip.ReshowDelay = 100;
			this.outputDelayToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.outputDelayToolTip.ToolTipTitle = "Update of viewed output file";
			// 
			// toolTipZoomWarning
			// 
			this.toolTipZoomWarning.AutoPopDelay = 15000;
			this.toolTipZoomWarning.InitialDelay = 500;
			this.toolTipZoomWarning.ReshowDelay = 100;
			this.toolTipZoomWarning.StripAmpersands = true;
			this.toolTipZoomWarning.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			this.toolTipZoomWarning.ToolTipTitle = "Increase Zooming ability";
			// 
			// KillProcessTreeCheckbox
			// 
			this.KillProcessTreeCheckbox.AutoSize = true;
			this.KillProcessTreeCheckbox.Location = new System.Drawing.Point(31, 198);
			this.KillProcessTreeCheckbox.Name = "KillProcessTreeCheckbox";
			this.KillProcessTreeCheckbox.Size = new System.Drawing.Size(439, 17);
			this.KillProcessTreeCheckbox.TabIndex = 69;
			this.KillProcessTreeCheckbox.Text = "Kill whole process tree when stopping a simulation (can lead to 1 min unresponsiveness)";
			this.KillProcessTreeCheckbox.UseVisualStyleBackColor = true;
			// 
			// OptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.ClientSize = new System.Drawing.Size(497, 671);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OptionsForm_FormClosed);
			this.Shown += new System.EventHandler(this.OptionsForm_Shown);
			this.panel1.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.GnuplotGroupBox.ResumeLayout(false);
			this.GnuplotGroupBox.PerformLayout();
			this.GnuplotSettingsGroupBox.ResumeLayout(false);
			this.GnuplotSettingsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gpltKeyFontSize).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gpltBorderThickness).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gpltLineThickness).EndInit();
			this.StylesheetGroupBox.ResumeLayout(false);
			this.StylesheetGroupBox.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.colorMapGroupBox.ResumeLayout(false);
			this.colorMapGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nofColors2NumericF).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nofColors1NumericF).EndInit();
			this.simOutputGroupBox.ResumeLayout(false);
			this.simOutputGroupBox.PerformLayout();
			this.UpdateOptionsGroupBox.ResumeLayout(false);
			this.UpdateOptionsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.outputDelayNumeric).EndInit();
			this.DisplayOptionsGroupBox.ResumeLayout(false);
			this.DisplayOptionsGroupBox.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.DiagramStyleToolStrip.ResumeLayout(false);
			this.DiagramStyleToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.LineThickNumericField).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.syntaxHighlightingGroupBox.ResumeLayout(false);
			this.syntaxHighlightingGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.tabSpacesNumericUpDown).EndInit();
			this.LicensesTab.ResumeLayout(false);
			this.groupBoxLicenseGALRALIA.ResumeLayout(false);
			this.groupBoxLicenseGALRALIA.PerformLayout();
			this.groupBoxLicenseMSB.ResumeLayout(false);
			this.groupBoxLicenseMSB.PerformLayout();
			this.groupBoxLicenseQCL.ResumeLayout(false);
			this.groupBoxLicenseQCL.PerformLayout();
			this.groupBoxLicenseTELTETOR.ResumeLayout(false);
			this.groupBoxLicenseTELTETOR.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox_database_teltetor.ResumeLayout(false);
			this.groupBox_database_teltetor.PerformLayout();
			this.groupBox_database_MSB.ResumeLayout(false);
			this.groupBox_database_MSB.PerformLayout();
			this.groupBox_database_galralia.ResumeLayout(false);
			this.groupBox_database_galralia.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupSimProperties.ResumeLayout(false);
			this.groupSimProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.maxThreadsPerSimEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.maxSimThreadsEdit).EndInit();
			this.groupBoxOutputFolder.ResumeLayout(false);
			this.groupBoxOutputFolder.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.executablesTab.ResumeLayout(false);
			this.executablesTab.PerformLayout();
			this.groupBoxAdditionalCommandLineArgument.ResumeLayout(false);
			this.groupBoxAdditionalCommandLineArgument.PerformLayout();
			this.groupBoxpelrerelNEGF.ResumeLayout(false);
			this.groupBoxpelrerelNEGF.PerformLayout();
			this.groupBoxpelrerelMSB.ResumeLayout(false);
			this.groupBoxpelrerelMSB.PerformLayout();
			this.groupBoxpelrerel3.ResumeLayout(false);
			this.groupBoxpelrerel3.PerformLayout();
			this.groupBoxpelrerelplus.ResumeLayout(false);
			this.groupBoxpelrerelplus.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.ExportGroupBox.ResumeLayout(false);
			this.ExportGroupBox.PerformLayout();
			this.VisualToolGroupBox.ResumeLayout(false);
			this.VisualToolGroupBox.PerformLayout();
			this.TexteditorGroupBox.ResumeLayout(false);
			this.TexteditorGroupBox.PerformLayout();
			this.ParaviewGroupBox.ResumeLayout(false);
			this.ParaviewGroupBox.PerformLayout();
			this.groupBoxPython.ResumeLayout(false);
			this.groupBoxPython.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
