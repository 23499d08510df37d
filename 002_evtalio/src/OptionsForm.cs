/*
 * Holds the fields of a settings window built on Windows Forms: a static reference to the main
 * form, a readonly gnuplot export helper, a licence-change flag, and the controls, file and folder
 * dialogs, tooltips and tab pages of the window. The controls cover executables for Windows and
 * Linux, databases, licence files, output folders, diagram display, gnuplot export, external
 * viewers, editor syntax colours and a custom program. No methods are declared here, so each
 * setting exists only as a property of its control, such as Text, Checked or Value, and is read or
 * written through that control. MainFormReference is null until something assigns it.
 */
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;
using ScienceKit;
using System.Management;


namespace evtalio
{
    /// <summary>
    /// Summary description for OptionsForm.
    /// </summary>
    public partial class OptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Being static, this one slot is shared by every OptionsForm instance, not held per
        /// window. It stays null until MainFormReference is assigned, and a later assignment
        /// replaces it for all open forms at once.
        /// </summary>
        static MainForm mainForm1;
        /// <summary>
        /// A plain get and set with no null check or change notice. The getter returns whatever was
        /// stored last, so code that calls members on the result must make sure a MainForm was
        /// assigned first, or it gets a NullReferenceException.
        /// </summary>
        public static MainForm MainFormReference
        {
            get { return mainForm1; }
            set { mainForm1 = value; }
        }

        /// <summary>
        /// Because it is readonly, this field can be assigned only in a field initializer or a
        /// constructor of this class. It has no initializer here, so it stays null in any
        /// constructor path that does not set it.
        /// </summary>
        private readonly Gnuplotexport gnuplotexport;

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// These two general dialogs keep their own SelectedPath and FileName between ShowDialog
        /// calls on the same form, apart from the target-specific dialogs declared further down.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button NegfCsharpDtbaseButton;
        private System.Windows.Forms.TextBox NegfCsharpDtbaseTB;
        private System.Windows.Forms.Label NegfCsharpDtbaseLabel;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Given an explicit false, so every new form starts with this flag cleared whatever
        /// happened in an earlier instance; nothing carries it across instances.
        /// </summary>
        private bool licChanges = false;




        /// <summary>
        /// A Button closes a modal form only if its DialogResult property is set or a handler
        /// closes the form. The field type alone does not make these act as OK and Cancel.
        /// </summary>
        private System.Windows.Forms.Button buttonDatabasesCancel;
        private System.Windows.Forms.Button buttonDatabasesOK;
        /// <summary>
        /// WinForms clears the other radio buttons automatically only among those sharing the same
        /// parent container. Which of the radio pairs in this class exclude each other therefore
        /// depends on where they are placed, not on these declarations.
        /// </summary>
        private System.Windows.Forms.RadioButton softkillRadioButton;
        private System.Windows.Forms.RadioButton killRadioButton;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox Savelog_periodicalyCheckBox;

        private System.Windows.Forms.Label label2;
        /// <summary>
        /// A LinkLabel only raises LinkClicked when clicked; it opens nothing by itself, so any
        /// action on the application path comes from a handler.
        /// </summary>
        private System.Windows.Forms.LinkLabel AppPathLinkLabel;
        private System.Windows.Forms.Label AppPathLabel;

        private System.Windows.Forms.CheckBox timeInLogCheckBox;
        private System.Windows.Forms.CheckBox DebugOutputCheckBox;
        private System.Windows.Forms.CheckBox MemoryLogCheckBox;
        private System.Windows.Forms.CheckBox DontDeleteExeCopyCheckBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton notAlwaysPointRadioButton;
        private System.Windows.Forms.RadioButton alwaysPointRadioButton;
        /// <summary>
        /// Declared as ScienceKit.FloatTextBox rather than a plain TextBox, so any parsing or
        /// checking of the entered interval depends on that type, not on Windows Forms.
        /// </summary>
        private ScienceKit.FloatTextBox logsaveinterval;
        /// <summary>
        /// A FontDialog reports the user's choice in its Font property only when ShowDialog returns
        /// DialogResult.OK. After Cancel, Font keeps its earlier value.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Each licence and database target has its own OpenFileDialog instance. A FileName or
        /// InitialDirectory left on one, for example MSB, therefore never carries over into
        /// another, such as QCL.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialogLicense;
        private System.Windows.Forms.OpenFileDialog openFileDialogLicenseMSB;
        private System.Windows.Forms.CheckBox ReplaceChecksumCheckBox;
        private System.Windows.Forms.OpenFileDialog openFileDialogDatabase_galralia;
        private System.Windows.Forms.OpenFileDialog openFileDialogDatabase_MSB;
        private System.Windows.Forms.OpenFileDialog openFileDialogDatabase_teltetor;
        private System.Windows.Forms.OpenFileDialog openFileDialogDatabase_NEGF;
        private System.Windows.Forms.OpenFileDialog openFileDialogLicenseQCL;
        private System.Windows.Forms.OpenFileDialog openFileDialogLicensenn3;
        /// <summary>
        /// A FolderBrowserDialog holds the chosen folder in SelectedPath, and that value stays on
        /// this instance for the next ShowDialog call.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog condorFolderBrowserDialog;
        private System.Windows.Forms.CheckBox AntialiCheckBox;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox DisplayOptionsGroupBox;
        private System.Windows.Forms.ToolStrip toolStrip2;
        /// <summary>
        /// Each ToolStripButton here sits beside a ToolStripLabel in its own ToolStrip, so the
        /// label text and the button state are two separate properties to keep in step.
        /// </summary>
        private System.Windows.Forms.ToolStripButton BoldAxesButton;
        private System.Windows.Forms.ToolStripLabel boldAxesLabel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton DiagramGridButton;
        private System.Windows.Forms.ToolStripLabel DiagramGridLabel;
        private System.Windows.Forms.Label DiagramStyleInfoLabel;
        private System.Windows.Forms.ToolStrip DiagramStyleToolStrip;
        private System.Windows.Forms.ToolStripButton CanvasStyleButton;
        private System.Windows.Forms.ToolStripLabel CanvasStyleLabel;
        private System.Windows.Forms.Label LineThickLabel;
        /// <summary>
        /// NumericUpDown.Value is a decimal. Typed input is clamped to Minimum and Maximum, but
        /// assigning a Value outside that range in code throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown LineThickNumericField;
        private System.Windows.Forms.CheckBox AutoCancelCheckBox;
        private System.Windows.Forms.CheckBox copyExecutableCheckBox;
        /// <summary>
        /// Also a ScienceKit.FloatTextBox, so the auto-cancel time is read through that type,
        /// unlike the NumericUpDown fields.
        /// </summary>
        private ScienceKit.FloatTextBox AutoCancelTimeFloatTextBox;
        private System.Windows.Forms.TextBox MSBExecutableEdit;
        private System.Windows.Forms.Button buttonMSB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxpelrerelMSB;
        private System.Windows.Forms.GroupBox ExportGroupBox;
        private System.Windows.Forms.Label ExportInfoLabel;



        /// <summary>
        /// The GALRALIA, MSB, QCL and TELTETOR licence group boxes and validity labels are public, unlike
        /// most controls here. Other classes may read or write them directly, so changing their
        /// names or visibility can break code outside this form.
        /// </summary>
        public System.Windows.Forms.GroupBox groupBoxLicenseGALRALIA;
        public System.Windows.Forms.Label labelValidityGALRALIA;
        /// <summary>
        /// Unlike the four public licence groups, the nn3 licence controls, this button with its
        /// text box and label21, are private and reachable only from inside this class.
        /// </summary>
        private System.Windows.Forms.Button buttonLicensenn3;
        private System.Windows.Forms.TextBox textBoxLicenseFilenn3;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.GroupBox groupBoxLicenseMSB;
        public System.Windows.Forms.Label labelValidityMSB;
        private System.Windows.Forms.Button buttonLicenseFileMSB;
        private System.Windows.Forms.TextBox textBoxLicenseFileMSB;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.GroupBox groupBoxLicenseQCL;
        public System.Windows.Forms.Label labelValidityQCL;
        private System.Windows.Forms.Button buttonLicenseFileQCL;
        private System.Windows.Forms.TextBox textBoxLicenseFileQCL;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.GroupBox groupBoxLicenseTELTETOR;
        public System.Windows.Forms.Label labelValidityTELTETOR;

        /// <summary>
        /// The nnp licence button and text box are private too, although they come right after the
        /// public TELTETOR group and label.
        /// </summary>
        private System.Windows.Forms.Button buttonLicenseFilennp;
        private System.Windows.Forms.TextBox textBoxLicenseFilennp;

        private System.Windows.Forms.CheckBox AutoRunCheckBox;
        private System.Windows.Forms.CheckBox useTeltetorForMsbCheckBox;
        private System.Windows.Forms.Label AllowMaxZoomWarning;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox allowMaxZoomCheckBox;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Each database entry is a GroupBox, Button, TextBox and Label set, repeated for teltetor,
        /// MSB and galralia. A change to one entry does not touch the others.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_database_teltetor;
        private System.Windows.Forms.Button buttonDatabase_teltetor;
        private System.Windows.Forms.TextBox textBoxDatabase_teltetor;
        private System.Windows.Forms.Label label_database_teltetor;
        private System.Windows.Forms.GroupBox groupBox_database_MSB;
        private System.Windows.Forms.Button buttonDatabase_MSB;
        private System.Windows.Forms.TextBox textBoxDatabase_MSB;
        private System.Windows.Forms.Label label_database_MSB;
        private System.Windows.Forms.GroupBox groupBox_database_galralia;
        private System.Windows.Forms.Button buttonDatabase_galralia;
        private System.Windows.Forms.TextBox textBoxDatabase_galralia;
        private System.Windows.Forms.Label label_database_galralia;
        private System.Windows.Forms.TabPage tabPage1;


        private System.Windows.Forms.GroupBox groupSimProperties;
        private System.Windows.Forms.Label label77;
        /// <summary>
        /// Both thread limits are NumericUpDown controls, so their Value is a decimal that must be
        /// cast before use as an int count. For example, a Value of 4m becomes 4.
        /// </summary>
        private System.Windows.Forms.NumericUpDown maxThreadsPerSimEdit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown maxSimThreadsEdit;
        private System.Windows.Forms.CheckBox lockSimControls;
        private System.Windows.Forms.GroupBox groupBoxOutputFolder;
        /// <summary>
        /// A TextBox accepts any string, so the control itself does no check that the output path
        /// exists or is a folder.
        /// </summary>
        private System.Windows.Forms.TextBox simOutputEdit;
        private System.Windows.Forms.Button buttonOutputFolder;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// The single TabControl of the window. A TabPage field shows only once it is added to this
        /// control's TabPages collection; declaring it here does not place it.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        
        private System.Windows.Forms.GroupBox GnuplotSettingsGroupBox;
        private System.Windows.Forms.GroupBox GnuplotGroupBox;
        private System.Windows.Forms.Button createStylesButton;
        private System.Windows.Forms.GroupBox StylesheetGroupBox;
        private System.Windows.Forms.RadioButton styleLinkRadioButton;
        private System.Windows.Forms.RadioButton styleContentRadioButton;
        private System.Windows.Forms.Button pathStylesButton;
        private System.Windows.Forms.Label StylesheetLabel2;
        private System.Windows.Forms.TextBox pathStylesTextBox;
        private System.Windows.Forms.Label StylesheetLabel1;
        private System.Windows.Forms.LinkLabel pathGnuplotNNDocu;
        private System.Windows.Forms.LinkLabel pathGnuplotOrig;
        private System.Windows.Forms.Label infoLabel2;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label gpltSettLabel5;
        private System.Windows.Forms.CheckBox keyBoxedCheckBox;
        private System.Windows.Forms.Label gpltSettLabel4;
        private System.Windows.Forms.NumericUpDown gpltKeyFontSize;
        private System.Windows.Forms.Label gpltSettLabel3;
        /// <summary>
        /// Border thickness, key font size and line thickness for gnuplot are separate
        /// NumericUpDown controls, each with its own decimal range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown gpltBorderThickness;
        private System.Windows.Forms.CheckBox gpltKeyCheckBox;
        /// <summary>
        /// The superscript and subscript options follow the same radio rule: they exclude each
        /// other only if they share one parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton superscriptRadioButton;
        private System.Windows.Forms.RadioButton subscriptRadioButton;
        private System.Windows.Forms.Label gpltSettLabel2;
        private System.Windows.Forms.Label gpltSettLabel1;
        private System.Windows.Forms.NumericUpDown gpltLineThickness;
        private System.Windows.Forms.FontDialog fontDialog2;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 when nothing is chosen, so code that reads these
        /// three position boxes has to handle that case before indexing.
        /// </summary>
        private System.Windows.Forms.ComboBox Pos3ComboBox;
        private System.Windows.Forms.ComboBox Pos2ComboBox;
        private System.Windows.Forms.ComboBox Pos1ComboBox;
        private System.Windows.Forms.CheckBox showAxisDialogCheckBox;
        private System.Windows.Forms.Button gpltFontButton;
        /// <summary>
        /// gpltFontDialog is a third FontDialog, apart from fontDialog1 and fontDialog2, so a font
        /// picked for gnuplot is held only in this instance.
        /// </summary>
        private System.Windows.Forms.FontDialog gpltFontDialog;
        private System.Windows.Forms.OpenFileDialog openGpltStyleFileDialog;
        private System.Windows.Forms.Label StylesheetLabel3;
        private System.Windows.Forms.Label StylesheetLabel4;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// The custom program settings are plain TextBox fields for the identifier, command line,
        /// executable, database, folder and output folder. Any text is accepted until code reads
        /// and checks it.
        /// </summary>
        private System.Windows.Forms.TextBox customIdentifier;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox customCommandLine;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button customDatabaseBrowseButton;
        private System.Windows.Forms.TextBox customDatabasePath;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button customExeBrowseButton;
        private System.Windows.Forms.TextBox customExecutablePath;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox useNegfPPVrsCheckBox;
        /// <summary>
        /// The custom executable and custom database keep their own OpenFileDialog instances, and
        /// folderBrowserDialog_custom serves the custom folder, so their remembered paths stay
        /// apart.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialogExecutable_custom;
        private System.Windows.Forms.OpenFileDialog openFileDialogDatabase_custom;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button infoOnWorkingDirectoryExe;
        /// <summary>
        /// The working-directory choice between the executable and the output folder is a radio
        /// pair, bound by the same shared-container rule.
        /// </summary>
        private System.Windows.Forms.RadioButton WDexecutableRadioButton;
        private System.Windows.Forms.RadioButton WDoutputRadioButton;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button customFolderBrowseButton;
        private System.Windows.Forms.TextBox customFolderPath;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// A ToolTip is a component that attaches text to controls through SetToolTip. This one,
        /// outputDelayToolTip and toolTipZoomWarning are separate instances, each with its own
        /// delay settings.
        /// </summary>
        private System.Windows.Forms.ToolTip infoOnWorkingDirectory;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_custom;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox customOutputFolder;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.OpenFileDialog openFileDialogPythonExe;
        /// <summary>
        /// Windows and Linux executable paths are separate TextBox fields for teltetor, NegfPP and
        /// nn3. NegfCsharp has a Windows field only.
        /// </summary>
        private System.Windows.Forms.TextBox teltetorExeWinTB;
        private System.Windows.Forms.Label teltetorExeWinLabel;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBoxPython;
        private System.Windows.Forms.Button buttonPython;
        private System.Windows.Forms.TextBox pythonExecutableEdit;
        private System.Windows.Forms.Label labelPy;
        private System.Windows.Forms.GroupBox groupBoxpelrerelNEGF;
        private System.Windows.Forms.TextBox NegfPPExeWinTB;
        private System.Windows.Forms.Label NegfPPExeWinLabel;
        private System.Windows.Forms.TextBox NegfPPExeLinTB;
        private System.Windows.Forms.Label NegfPPExeLinLabel;
        private System.Windows.Forms.Button NegfCsharpExeWinButton;
        private System.Windows.Forms.TextBox NegfCsharpExeWinTB;
        private System.Windows.Forms.Label NegfCsharpExeWinLabel;
        private System.Windows.Forms.Button NegfPPDtbaseButton;
        private System.Windows.Forms.TextBox NegfPPDtbaseTB;
        private System.Windows.Forms.Label NegfPPDtbaseLabel;
        private System.Windows.Forms.TextBox teltetorExeLinTB;
        private System.Windows.Forms.Label teltetorExeLinLabel;
        private System.Windows.Forms.TextBox nn3ExeWinTB;
        private System.Windows.Forms.Label nn3ExeWinLabel;
        private System.Windows.Forms.TextBox nn3ExeLinTB;
        private System.Windows.Forms.Label nn3ExeLinLabel;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// The text box yields one string. Splitting it into separate arguments, or quoting them,
        /// is not done by the control.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAdditionalCommandLineArgument;
        private System.Windows.Forms.GroupBox groupBoxAdditionalCommandLineArgument;
        /// <summary>
        /// The Paraview, text editor and visual tool groups share one layout: a format label, an
        /// open button, a path label, a path TextBox and an info label.
        /// </summary>
        private System.Windows.Forms.GroupBox ParaviewGroupBox;
        private System.Windows.Forms.Label ParaviewFormatLabel;
        private System.Windows.Forms.Button paraviewOpenButton;
        private System.Windows.Forms.Label ParaviewPathLabel;
        private System.Windows.Forms.TextBox paraviewPath;
        private System.Windows.Forms.Label ParaviewInfoLabel;
        private System.Windows.Forms.GroupBox TexteditorGroupBox;
        private System.Windows.Forms.Label TexteditorFormatLabel;
        private System.Windows.Forms.Button TexteditorOpenButton;
        private System.Windows.Forms.Label TexteditorPathLabel;
        private System.Windows.Forms.TextBox TexteditorPath;
        private System.Windows.Forms.Label TextEditorInfoLabel;
        private System.Windows.Forms.GroupBox VisualToolGroupBox;
        private System.Windows.Forms.Label VisualToolFormatLabel;
        private System.Windows.Forms.Button VisualToolOpenButton;
        private System.Windows.Forms.Label VisualToolPathLabel;
        private System.Windows.Forms.TextBox VisualToolPath;
        private System.Windows.Forms.Label VisualToolInfoLabel;
        /// <summary>
        /// As with the other ComboBox fields, a SelectedIndex of -1 means no priority is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox PriorityComboBox;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Three apply buttons, for licences, output view and editor, so each of those areas can be
        /// applied on its own, apart from the OK button.
        /// </summary>
        private System.Windows.Forms.Button ApplyLicensesButton;
        private System.Windows.Forms.Button ApplyOutputViewButton;
        private System.Windows.Forms.Button ApplyEditorButton;
        private System.Windows.Forms.GroupBox UpdateOptionsGroupBox;
        /// <summary>
        /// The output delay is a NumericUpDown paired with useOutputDelayCheckBox. The checkbox
        /// state and the numeric value are separate properties, and neither changes the other by
        /// itself.
        /// </summary>
        private System.Windows.Forms.NumericUpDown outputDelayNumeric;
        private System.Windows.Forms.Label outputDelayLabel1;
        private System.Windows.Forms.CheckBox useOutputDelayCheckBox;
        private System.Windows.Forms.ToolTip outputDelayToolTip;
        private System.Windows.Forms.ToolTip toolTipZoomWarning;
        /// <summary>
        /// The overwrite and clean-overwrite options are independent CheckBox controls. Windows
        /// Forms does not tie one's state to the other.
        /// </summary>
        private System.Windows.Forms.CheckBox overwriteSimulationCheckBox;
        private System.Windows.Forms.GroupBox simOutputGroupBox;
        private System.Windows.Forms.CheckBox cleanOverwriteCheckBox;
        private System.Windows.Forms.CheckBox ShowNonworkingCheckBox;
        private System.Windows.Forms.CheckBox IncludeDateInOutputFolderNameCheckbox;
        private System.Windows.Forms.TabPage executablesTab;
        private System.Windows.Forms.GroupBox groupBoxpelrerelplus;
        private System.Windows.Forms.Button teltetorExeWinButton;
        private System.Windows.Forms.Button NegfPPExeWinButton;
        private System.Windows.Forms.Button nn3ExeWinButton;
        private System.Windows.Forms.GroupBox groupBoxpelrerel3;
        private System.Windows.Forms.Button NegfPPExeLinButton;
        private System.Windows.Forms.Button nn3ExeLinButton;
        private System.Windows.Forms.Button teltetorExeLinButton;
        private System.Windows.Forms.CheckBox ConsiderTxtAsDataCheckBox;
        private System.Windows.Forms.CheckBox keywordcheckbox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage LicensesTab;
        /// <summary>
        /// The two colour maps repeat one layout: a name TextBox and a NumericUpDown for the number
        /// of colours, each inside its own GroupBox.
        /// </summary>
        private System.Windows.Forms.GroupBox colorMapGroupBox;
        private System.Windows.Forms.Label nameColMap1Label;
        private System.Windows.Forms.TextBox nameColMap1TextF;
        private System.Windows.Forms.Label nofColors1Label;
        private System.Windows.Forms.NumericUpDown nofColors1NumericF;
        private System.Windows.Forms.Label EditorFontLabel;
        /// <summary>
        /// A ColorDialog holds the last accepted colour in its Color property, and that value stays
        /// on this instance for the next time it opens.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.GroupBox colorMap1Box;
        private System.Windows.Forms.GroupBox colorMap2Box;
        private System.Windows.Forms.Label nameColMap2Label;
        private System.Windows.Forms.TextBox nameColMap2TextF;
        private System.Windows.Forms.Label nofColors2Label;
        private System.Windows.Forms.NumericUpDown nofColors2NumericF;
        private System.Windows.Forms.GroupBox syntaxHighlightingGroupBox;
        private System.Windows.Forms.Label shLabel1;
        /// <summary>
        /// The syntax-highlighting group pairs sixteen labels with sixteen buttons, shLabel1 to
        /// shLabel16 and shButton1 to shButton16, with shResetButton declared among them.
        /// </summary>
        private System.Windows.Forms.Button shButton1;
        private System.Windows.Forms.Button shResetButton;
        private System.Windows.Forms.Label shLabel2;
        private System.Windows.Forms.Button shButton2;
        private System.Windows.Forms.Label shLabel3;
        private System.Windows.Forms.Button shButton3;
        private System.Windows.Forms.Label shLabel4;
        private System.Windows.Forms.Button shButton4;
        private System.Windows.Forms.Label shLabel5;
        private System.Windows.Forms.Button shButton5;
        private System.Windows.Forms.Label shLabel6;
        private System.Windows.Forms.Button shButton6;
        private System.Windows.Forms.Label shLabel7;
        private System.Windows.Forms.Button shButton7;
        private System.Windows.Forms.Label shLabel8;
        private System.Windows.Forms.Button shButton8;
        private System.Windows.Forms.Label shLabel9;
        private System.Windows.Forms.Button shButton9;
        private System.Windows.Forms.Label shLabel10;
        private System.Windows.Forms.Button shButton10;
        private System.Windows.Forms.Label shLabel11;
        private System.Windows.Forms.Button shButton11;
        private System.Windows.Forms.Label shLabel12;
        private System.Windows.Forms.Button shButton12;
        private System.Windows.Forms.Label shLabel13;
        private System.Windows.Forms.Button shButton13;
        private System.Windows.Forms.Label shLabel14;
        private System.Windows.Forms.Button shButton14;
        private System.Windows.Forms.Label shLabel15;
        private System.Windows.Forms.Button shButton15;
        private System.Windows.Forms.Label shLabel16;
        private System.Windows.Forms.Button shButton16;
        private System.Windows.Forms.Label TolConstantPointsLabel;
        /// <summary>
        /// The tolerance for constant points is another ScienceKit.FloatTextBox, read through that
        /// type's own members.
        /// </summary>
        private ScienceKit.FloatTextBox TolConstantPointsFloat;
        private System.Windows.Forms.CheckBox defaultSyntaxHighlightCheckBox;
        private System.Windows.Forms.CheckBox KillProcessTreeCheckbox;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox replacetabwithspacesbox;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// NumericUpDown again, so the tab width is a decimal and an out-of-range assignment in
        /// code throws.
        /// </summary>
        private System.Windows.Forms.NumericUpDown tabSpacesNumericUpDown;
        private System.Windows.Forms.Button button8;
    }
}
