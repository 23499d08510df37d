/*
 * Lets the user edit the editor settings kept in Properties.Settings.Default: sixteen
 * syntax-highlighting colours, the editor font, tab width, tab-to-space replacement, keyword help
 * and whether syntax highlighting is on. The constructor fills the controls from the settings and
 * then takes backups of them. The font dialog and the colour reset button write to the settings at
 * once. Apply and OK copy all control values through SaveSettingsUpdateUI, and Cancel restores the
 * backups. The change handlers only raise EditorSettingsChanged, and UpdateUIElements checks that
 * flag before it pushes the font and highlighting to the current input control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evtalio.Options;

/**
 * SYNTAX HIGHLIGHTING OPTIONS WINDOW
 **/

namespace evtalio {
    /// <summary>
    /// Panel for editor and syntax highlighting
    /// </summary>
    public class EditorOptions : PelrerelOptionsControl {
        /// <summary>
        /// A copy of the colour collection taken at construction. Cancel writes it back, because
        /// the reset button and Apply change the live collection.
        /// </summary>
        private string[] backupColors;
        /// <summary>
        /// Needed because editorFontDialog_Click assigns the chosen font to the settings as soon as
        /// the dialog returns OK, before OK or Apply is pressed.
        /// </summary>
        private Font backupFont;
        /// <summary>
        /// These four values are only written to the settings by SaveSettingsUpdateUI. Cancel
        /// restores them only when Apply was used.
        /// </summary>
        private bool backupSyntaxEnabled;
        private bool backupTabSpaceEnabled;
        private bool backupKeywordEnabled;
        private int backupTabSpace;

        public EditorOptions() {
            this.InitializeComponent();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            
            // The designer limits this control to 1..8. A stored TabKeySpaces outside that range
            // makes this assignment throw ArgumentOutOfRangeException.
            this.tabSpacesNumericUpDown.Value = Properties.Settings.Default.TabKeySpaces;
            // Assigning values that differ from the designer defaults (checked boxes, tab width 1)
            // raises the controls' change events. EditorSettingsChanged can therefore already be
            // true once construction ends.
            this.replaceTabBySpacesCB.Checked = Properties.Settings.Default.TabReplaceWithSpaces;
            this.selectedEditorFontLabel.Font = Properties.Settings.Default.MonospaceFont;
            // The size is rounded to a whole number for display only, so a 9.75 pt font is shown
            // with "10 pt". The label itself uses the real font.
            this.selectedEditorFontLabel.Text = Properties.Settings.Default.MonospaceFont.Name + " " + Properties.Settings.Default.MonospaceFont.Size.ToString("0") + " pt";
            this.keywordcheckbox.Checked = Properties.Settings.Default.Keywordhelp;
            // The check box means "disable", so it holds the inverse of the stored flag.
            this.disableSyntaxHighlightCheckBox.Checked = !Properties.Settings.Default.SyntaxHighDefaultEnabled;

            // This must run before the colour backup below. If the collection is null or has fewer
            // than 16 entries, it gets replaced with defaults here, and the backup then copies
            // that repaired collection.
            this.LoadSHGroupBox();

            this.backupColors = new string[Properties.Settings.Default.SyntaxHlgthColorCollection.Count];
            // CopyTo makes a separate array, which matters because Cancel calls Clear on the live
            // collection before AddRange(backupColors). A shared reference would have been emptied
            // by that Clear.
            Properties.Settings.Default.SyntaxHlgthColorCollection.CopyTo(this.backupColors, 0);
            this.backupFont = Properties.Settings.Default.MonospaceFont;
            this.backupSyntaxEnabled = Properties.Settings.Default.SyntaxHighDefaultEnabled;
            this.backupTabSpaceEnabled = Properties.Settings.Default.TabReplaceWithSpaces;
            this.backupKeywordEnabled = Properties.Settings.Default.Keywordhelp;
            this.backupTabSpace = Properties.Settings.Default.TabKeySpaces;
        }

        /// <summary>
        /// Called with the dialog result. OK writes every control value to the settings and
        /// refreshes the editor. Any other result rolls the settings back to the values from
        /// construction. This path does not call Settings.Save itself.
        /// </summary>
        public override void SaveUserOptions(DialogResult returnValue) {
            if (returnValue == DialogResult.OK) {
                this.SaveSettingsUpdateUI();
                Properties.Settings.Default.EditorSettingsChanged = false;
            }
            else {
                // The font and colours are restored every time, because the font dialog and the
                // reset button write to the settings without Apply.
                Properties.Settings.Default.MonospaceFont = backupFont;
                Properties.Settings.Default.EditorSettingsChanged = true; // to be able to check if the size changed in UpdateUIELements()
                // The colours too: the reset button writes the default colours to the settings.
                Properties.Settings.Default.SyntaxHlgthColorCollection.Clear();
                Properties.Settings.Default.SyntaxHlgthColorCollection.AddRange(backupColors);
                if (this.applyUsed) { // then first restore the saved settings
                    Properties.Settings.Default.SyntaxHighDefaultEnabled = backupSyntaxEnabled;
                    Properties.Settings.Default.TabReplaceWithSpaces = backupTabSpaceEnabled;
                    Properties.Settings.Default.Keywordhelp = backupKeywordEnabled;
                    Properties.Settings.Default.TabKeySpaces = backupTabSpace;
                }
                // The restored values are persisted, and then the flag set above makes
                // UpdateUIElements put the old font and colours back into the open editor. After
                // that the flag is cleared.
                Properties.Settings.Default.Save();
                UpdateUIElements();
                Properties.Settings.Default.EditorSettingsChanged = false;
            }
        }

        /// <summary>
        /// Remembering that Apply happened tells a later Cancel that the tab, keyword and
        /// highlighting settings were also overwritten and must be restored.
        /// </summary>
        public override void ApplyUserOptions() {
            this.applyUsed = true;
            this.SaveSettingsUpdateUI();
        }

        /// <summary>
        /// Copies every control into the settings in one pass and then refreshes the editor. The
        /// colours come from the buttons' BackColor in the fixed index order used by
        /// SaveSHGroupBox.
        /// </summary>
        private void SaveSettingsUpdateUI() {
            Properties.Settings.Default.SyntaxHighDefaultEnabled = !this.disableSyntaxHighlightCheckBox.Checked;
            this.SaveSHGroupBox();
            // The control only allows whole values 1..8, so the conversion does not lose anything.
            Properties.Settings.Default.TabKeySpaces = decimal.ToInt32(this.tabSpacesNumericUpDown.Value);
            Properties.Settings.Default.TabReplaceWithSpaces = this.replaceTabBySpacesCB.Checked;
            Properties.Settings.Default.MonospaceFont = this.selectedEditorFontLabel.Font;
            Properties.Settings.Default.Keywordhelp = this.keywordcheckbox.Checked;
            // The editor is only refreshed if a handler set EditorSettingsChanged. keywordcheckbox
            // has no change handler, so toggling only that box leaves the flag as it was.
            UpdateUIElements();
        }

        /// <summary>
        /// Updates all UI elements which are affected by changes to editor settings (which are coded in Properties.Settings.Default)
        /// </summary>
        private static void UpdateUIElements()
        { // called when Ok or Apply button is pressed
            // Static, so it works through mainFormRef rather than this panel. With no current
            // input control, nothing is refreshed and the settings still hold the new values.
            InputControl inputControl = mainFormRef.getCurrentInputControl();
            if (Properties.Settings.Default.EditorSettingsChanged && inputControl != null) {
                // The font is set before the highlighting is rebuilt, so that the asynchronous
                // highlighting pass works with the new font and colours.
                inputControl.editorcontrol.EditorFont = Properties.Settings.Default.MonospaceFont;
                inputControl.editorcontrol.InitializeSyntaxHighlighting();
                inputControl.editorcontrol.SyntaxHighlightingAsync();
                inputControl.editorcontrol.UpdateEditButtonStates();
            }
        }

        #region syntax_highlighting
        /// <summary>
        /// Shared Click handler for all sixteen colour buttons. The dialog opens on the button's
        /// current colour. On OK only the button's BackColor changes, and the settings are written
        /// later by SaveSHGroupBox.
        /// </summary>
        private void ShButton_Click(object sender, EventArgs e) {
            Button button = (Button)sender;
            this.colorDialog1.Color = button.BackColor;
            DialogResult dr = this.colorDialog1.ShowDialog();
            if (dr == DialogResult.OK) {
                Color c = this.colorDialog1.Color;
                button.BackColor = c;
                Properties.Settings.Default.EditorSettingsChanged = true;
            }
        }

        /// <summary>
        /// After the defaults are written, the buttons are reloaded from the settings so that they
        /// show them. Cancel undoes this through backupColors.
        /// </summary>
        private void ShResetButton_Click(object sender, EventArgs e) {
            EditorControl.InitializeSyntaxColors();
            LoadSHGroupBox();
            Properties.Settings.Default.EditorSettingsChanged = true;
        }

        /// <summary>
        /// Loads everything of this panel. Syntax highlighting colors are loaded from Settings.Default
        /// </summary>
        private void LoadSHGroupBox() {
            // Indices 0..15 are read below, so the collection needs at least 16 entries. For
            // example, a stored list of 12 entries is replaced with the defaults before anything
            // is read.
            if (Properties.Settings.Default.SyntaxHlgthColorCollection == null || Properties.Settings.Default.SyntaxHlgthColorCollection.Count < 16) {
                EditorControl.InitializeSyntaxColors();
            }
            // Index i is shown on shButton(i+1), with index 0 next to "default text" and index 15
            // next to "background". SaveSHGroupBox must keep the same order.
            this.shButton1.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[0]);
            this.shButton2.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[1]);
            this.shButton3.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[2]);
            this.shButton4.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[3]);
            this.shButton5.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[4]);
            this.shButton6.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[5]);
            this.shButton7.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[6]);
            this.shButton8.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[7]);
            this.shButton9.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[8]);
            this.shButton10.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[9]);
            this.shButton11.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[10]);
            this.shButton12.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[11]);
            this.shButton13.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[12]);
            this.shButton14.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[13]);
            this.shButton15.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[14]);
            this.shButton16.BackColor = ColorTranslator.FromHtml(Properties.Settings.Default.SyntaxHlgthColorCollection[15]);
        }

        /// <summary>
        /// Saves everything of this panel in Settings.Default
        /// </summary>
        private void SaveSHGroupBox() {
            // Overwrites entries in place, so it relies on the 16 entries that LoadSHGroupBox
            // ensured at construction. ColorTranslator.ToHtml produces strings that FromHtml reads
            // back on the next load.
            Properties.Settings.Default.SyntaxHlgthColorCollection[0] = ColorTranslator.ToHtml(this.shButton1.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[1] = ColorTranslator.ToHtml(this.shButton2.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[2] = ColorTranslator.ToHtml(this.shButton3.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[3] = ColorTranslator.ToHtml(this.shButton4.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[4] = ColorTranslator.ToHtml(this.shButton5.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[5] = ColorTranslator.ToHtml(this.shButton6.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[6] = ColorTranslator.ToHtml(this.shButton7.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[7] = ColorTranslator.ToHtml(this.shButton8.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[8] = ColorTranslator.ToHtml(this.shButton9.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[9] = ColorTranslator.ToHtml(this.shButton10.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[10] = ColorTranslator.ToHtml(this.shButton11.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[11] = ColorTranslator.ToHtml(this.shButton12.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[12] = ColorTranslator.ToHtml(this.shButton13.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[13] = ColorTranslator.ToHtml(this.shButton14.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[14] = ColorTranslator.ToHtml(this.shButton15.BackColor);
            Properties.Settings.Default.SyntaxHlgthColorCollection[15] = ColorTranslator.ToHtml(this.shButton16.BackColor);
        }
        #endregion syntax_highlighting

        #region editor_options

        /// <summary>
        /// Opens on the current settings font. On OK the font goes into the settings at once, so
        /// Cancel in SaveUserOptions restores it from backupFont.
        /// </summary>
        private void editorFontDialog_Click(object sender, EventArgs e) {
            this.fontDialog1.AllowVerticalFonts = false;
            this.fontDialog1.FixedPitchOnly = true;   // zeigt nur feste Schriften an. Es kann trotzdem mit einem nicht-monospace Font im Editor angezeigt werden; dann ist nur die Trennlinie gehighlightet. Das ist beabsichtigt, 
            this.fontDialog1.FontMustExist = true;
            this.fontDialog1.ShowEffects = false;
            this.fontDialog1.Font = Properties.Settings.Default.MonospaceFont;
            DialogResult result = this.fontDialog1.ShowDialog();
            if (result == DialogResult.OK) {
                Properties.Settings.Default.MonospaceFont = this.fontDialog1.Font;
                this.selectedEditorFontLabel.Font = Properties.Settings.Default.MonospaceFont;
                this.selectedEditorFontLabel.Text = Properties.Settings.Default.MonospaceFont.Name + " " + Properties.Settings.Default.MonospaceFont.Size.ToString("0") + " pt";
                Properties.Settings.Default.EditorSettingsChanged = true;
            }
        }

        /// <summary>
        /// These handlers only mark the settings as changed. The actual values are read from the
        /// controls in SaveSettingsUpdateUI.
        /// </summary>
        private void replaceTabBySpacesCB_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.EditorSettingsChanged = true;
        }

        private void disableSyntaxHighlightCheckBox_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.EditorSettingsChanged = true;
        }

        private void tabSpacesNumericUpDown_ValueChanged(object sender, EventArgs e) {
            Properties.Settings.Default.EditorSettingsChanged = true;
        }
        #endregion editor_options

        #region Component_Designer_generated_code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is only non-null if designer components were added to it. The controls
            // themselves are disposed through the base call.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows_Form_Designer_generated_code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FlowLayoutPanel EditorFLP;
        private System.Windows.Forms.FlowLayoutPanel teltetorLinFLP;
        private System.Windows.Forms.TextBox teltetorExeLinTB;
        private System.Windows.Forms.Button teltetorExeLinButton;
        private System.Windows.Forms.Label teltetorExeLinLabel;
        private System.Windows.Forms.Label nn3ExeWinLabel;
        private System.Windows.Forms.Button nn3ExeWinButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.GroupBox syntaxHighlightingGroupBox;
        private System.Windows.Forms.Button shButton16;
        private System.Windows.Forms.Label shLabel11;
        private System.Windows.Forms.Button shButton15;
        private System.Windows.Forms.Label shLabel10;
        private System.Windows.Forms.Button shButton14;
        private System.Windows.Forms.Label shLabel9;
        private System.Windows.Forms.Button shButton13;
        private System.Windows.Forms.Label shLabel15;
        private System.Windows.Forms.Button shButton12;
        private System.Windows.Forms.Label shLabel14;
        private System.Windows.Forms.Button shButton11;
        private System.Windows.Forms.Label shLabel13;
        private System.Windows.Forms.Button shButton10;
        private System.Windows.Forms.Label shLabel12;
        private System.Windows.Forms.Button shButton9;
        private System.Windows.Forms.Label shLabel16;
        private System.Windows.Forms.Button shButton8;
        private System.Windows.Forms.Label shLabel8;
        private System.Windows.Forms.Button shButton7;
        private System.Windows.Forms.Label shLabel7;
        private System.Windows.Forms.Button shButton6;
        private System.Windows.Forms.Label shLabel6;
        private System.Windows.Forms.Button shButton5;
        private System.Windows.Forms.Label shLabel5;
        private System.Windows.Forms.Button shButton4;
        private System.Windows.Forms.Label shLabel4;
        private System.Windows.Forms.Button shButton3;
        private System.Windows.Forms.Label shLabel3;
        private System.Windows.Forms.Button shButton2;
        private System.Windows.Forms.Label shLabel2;
        private System.Windows.Forms.Button shButton1;
        private System.Windows.Forms.Label shLabel1;
        private System.Windows.Forms.Button shResetButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel17;
        private System.Windows.Forms.GroupBox editorGroupBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel20;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel19;
        private System.Windows.Forms.Label editorFntLabel;
        private System.Windows.Forms.Label selectedEditorFontLabel;
        private System.Windows.Forms.CheckBox disableSyntaxHighlightCheckBox;
        private System.Windows.Forms.CheckBox keywordcheckbox;
        private System.Windows.Forms.CheckBox replaceTabBySpacesCB;
        private System.Windows.Forms.NumericUpDown tabSpacesNumericUpDown;
        private System.Windows.Forms.Button chooseEditorFontButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private System.Windows.Forms.Label tabStopLabel;

        /// <summary>
        /// Builds the layout. The sixteen colour buttons share ShButton_Click, and the tab-width
        /// spinner is limited to 1..8 with a start value of 1. Both check boxes start checked,
        /// which is what the constructor's assignments are compared against when the change events
        /// fire.
        /// </summary>
        private void InitializeComponent() {
            this.EditorFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.syntaxHighlightingGroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton1 = new System.Windows.Forms.Button();
            this.shLabel1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton2 = new System.Windows.Forms.Button();
            this.shLabel2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton3 = new System.Windows.Forms.Button();
            this.shLabel3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton4 = new System.Windows.Forms.Button();
            this.shLabel4 = new System.Windows.Forms.Label();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton5 = new System.Windows.Forms.Button();
            this.shLabel5 = new System.Windows.Forms.Label();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton6 = new System.Windows.Forms.Button();
            this.shLabel6 = new System.Windows.Forms.Label();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton7 = new System.Windows.Forms.Button();
            this.shLabel7 = new System.Windows.Forms.Label();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton8 = new System.Windows.Forms.Button();
            this.shLabel8 = new System.Windows.Forms.Label();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton9 = new System.Windows.Forms.Button();
            this.shLabel9 = new System.Windows.Forms.Label();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton10 = new System.Windows.Forms.Button();
            this.shLabel10 = new System.Windows.Forms.Label();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton11 = new System.Windows.Forms.Button();
            this.shLabel11 = new System.Windows.Forms.Label();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton12 = new System.Windows.Forms.Button();
            this.shLabel12 = new System.Windows.Forms.Label();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton13 = new System.Windows.Forms.Button();
            this.shLabel13 = new System.Windows.Forms.Label();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton14 = new System.Windows.Forms.Button();
            this.shLabel14 = new System.Windows.Forms.Label();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton15 = new System.Windows.Forms.Button();
            this.shLabel15 = new System.Windows.Forms.Label();
            this.flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
            this.shButton16 = new System.Windows.Forms.Button();
            this.shLabel16 = new System.Windows.Forms.Label();
            this.shResetButton = new System.Windows.Forms.Button();
            this.disableSyntaxHighlightCheckBox = new System.Windows.Forms.CheckBox();
            this.editorGroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel20 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
            this.editorFntLabel = new System.Windows.Forms.Label();
            this.selectedEditorFontLabel = new System.Windows.Forms.Label();
            this.chooseEditorFontButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabStopLabel = new System.Windows.Forms.Label();
            this.tabSpacesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.replaceTabBySpacesCB = new System.Windows.Forms.CheckBox();
            this.keywordcheckbox = new System.Windows.Forms.CheckBox();
            this.nn3ExeWinLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinButton = new System.Windows.Forms.Button();
            this.EditorFLP.SuspendLayout();
            this.syntaxHighlightingGroupBox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.flowLayoutPanel16.SuspendLayout();
            this.flowLayoutPanel17.SuspendLayout();
            this.editorGroupBox.SuspendLayout();
            this.flowLayoutPanel20.SuspendLayout();
            this.flowLayoutPanel19.SuspendLayout();
            this.flowLayoutPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSpacesNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // EditorFLP
            // 
            this.EditorFLP.AutoScroll = true;
            this.EditorFLP.Controls.Add(this.syntaxHighlightingGroupBox);
            this.EditorFLP.Controls.Add(this.editorGroupBox);
            this.EditorFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.EditorFLP.Location = new System.Drawing.Point(0, 0);
            this.EditorFLP.Name = "EditorFLP";
            this.EditorFLP.Padding = new System.Windows.Forms.Padding(3);
            this.EditorFLP.Size = new System.Drawing.Size(526, 400);
            this.EditorFLP.TabIndex = 0;
            this.EditorFLP.WrapContents = false;
            // 
            // syntaxHighlightingGroupBox
            // 
            this.syntaxHighlightingGroupBox.Controls.Add(this.flowLayoutPanel1);
            this.syntaxHighlightingGroupBox.Location = new System.Drawing.Point(4, 4);
            this.syntaxHighlightingGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.syntaxHighlightingGroupBox.Name = "syntaxHighlightingGroupBox";
            this.syntaxHighlightingGroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.syntaxHighlightingGroupBox.Size = new System.Drawing.Size(519, 232);
            this.syntaxHighlightingGroupBox.TabIndex = 1;
            this.syntaxHighlightingGroupBox.TabStop = false;
            this.syntaxHighlightingGroupBox.Text = "Syntax highlighting";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel11);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel12);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel13);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel14);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel15);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel16);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel17);
            this.flowLayoutPanel1.Controls.Add(this.shResetButton);
            this.flowLayoutPanel1.Controls.Add(this.disableSyntaxHighlightCheckBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(511, 210);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.shButton1);
            this.flowLayoutPanel2.Controls.Add(this.shLabel1);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 1);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // shButton1
            // 
            this.shButton1.Location = new System.Drawing.Point(4, 3);
            this.shButton1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton1.Name = "shButton1";
            this.shButton1.Size = new System.Drawing.Size(50, 25);
            this.shButton1.TabIndex = 1;
            this.shButton1.UseVisualStyleBackColor = true;
            this.shButton1.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel1
            // 
            this.shLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.shLabel1.AutoSize = true;
            this.shLabel1.Location = new System.Drawing.Point(62, 8);
            this.shLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel1.Name = "shLabel1";
            this.shLabel1.Size = new System.Drawing.Size(67, 15);
            this.shLabel1.TabIndex = 0;
            this.shLabel1.Text = "default text";
            this.shLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.shButton2);
            this.flowLayoutPanel3.Controls.Add(this.shLabel2);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 35);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel3.TabIndex = 4;
            // 
            // shButton2
            // 
            this.shButton2.Location = new System.Drawing.Point(4, 3);
            this.shButton2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton2.Name = "shButton2";
            this.shButton2.Size = new System.Drawing.Size(50, 25);
            this.shButton2.TabIndex = 3;
            this.shButton2.UseVisualStyleBackColor = true;
            this.shButton2.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel2
            // 
            this.shLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.shLabel2.AutoSize = true;
            this.shLabel2.Location = new System.Drawing.Point(62, 8);
            this.shLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel2.Name = "shLabel2";
            this.shLabel2.Size = new System.Drawing.Size(56, 15);
            this.shLabel2.TabIndex = 2;
            this.shLabel2.Text = "zero level";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.shButton3);
            this.flowLayoutPanel4.Controls.Add(this.shLabel3);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 69);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel4.TabIndex = 5;
            // 
            // shButton3
            // 
            this.shButton3.Location = new System.Drawing.Point(4, 3);
            this.shButton3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton3.Name = "shButton3";
            this.shButton3.Size = new System.Drawing.Size(50, 25);
            this.shButton3.TabIndex = 5;
            this.shButton3.UseVisualStyleBackColor = true;
            this.shButton3.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel3
            // 
            this.shLabel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.shLabel3.AutoSize = true;
            this.shLabel3.Location = new System.Drawing.Point(62, 8);
            this.shLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel3.Name = "shLabel3";
            this.shLabel3.Size = new System.Drawing.Size(54, 15);
            this.shLabel3.TabIndex = 4;
            this.shLabel3.Text = "first level";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.shButton4);
            this.flowLayoutPanel5.Controls.Add(this.shLabel4);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 103);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel5.TabIndex = 6;
            // 
            // shButton4
            // 
            this.shButton4.Location = new System.Drawing.Point(4, 3);
            this.shButton4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton4.Name = "shButton4";
            this.shButton4.Size = new System.Drawing.Size(50, 25);
            this.shButton4.TabIndex = 7;
            this.shButton4.UseVisualStyleBackColor = true;
            this.shButton4.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel4
            // 
            this.shLabel4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.shLabel4.AutoSize = true;
            this.shLabel4.Location = new System.Drawing.Point(62, 8);
            this.shLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel4.Name = "shLabel4";
            this.shLabel4.Size = new System.Drawing.Size(72, 15);
            this.shLabel4.TabIndex = 6;
            this.shLabel4.Text = "second level";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.shButton5);
            this.flowLayoutPanel6.Controls.Add(this.shLabel5);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 137);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel6.TabIndex = 7;
            // 
            // shButton5
            // 
            this.shButton5.Location = new System.Drawing.Point(4, 3);
            this.shButton5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton5.Name = "shButton5";
            this.shButton5.Size = new System.Drawing.Size(50, 25);
            this.shButton5.TabIndex = 9;
            this.shButton5.UseVisualStyleBackColor = true;
            this.shButton5.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel5
            // 
            this.shLabel5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.shLabel5.AutoSize = true;
            this.shLabel5.Location = new System.Drawing.Point(62, 8);
            this.shLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel5.Name = "shLabel5";
            this.shLabel5.Size = new System.Drawing.Size(59, 15);
            this.shLabel5.TabIndex = 8;
            this.shLabel5.Text = "third level";
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.shButton6);
            this.flowLayoutPanel7.Controls.Add(this.shLabel6);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(3, 171);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel7.TabIndex = 8;
            // 
            // shButton6
            // 
            this.shButton6.Location = new System.Drawing.Point(4, 3);
            this.shButton6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton6.Name = "shButton6";
            this.shButton6.Size = new System.Drawing.Size(50, 25);
            this.shButton6.TabIndex = 11;
            this.shButton6.UseVisualStyleBackColor = true;
            this.shButton6.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel6
            // 
            this.shLabel6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.shLabel6.AutoSize = true;
            this.shLabel6.Location = new System.Drawing.Point(62, 8);
            this.shLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel6.Name = "shLabel6";
            this.shLabel6.Size = new System.Drawing.Size(67, 15);
            this.shLabel6.TabIndex = 10;
            this.shLabel6.Text = "fourth level";
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.shButton7);
            this.flowLayoutPanel8.Controls.Add(this.shLabel7);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(169, 1);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel8.TabIndex = 9;
            // 
            // shButton7
            // 
            this.shButton7.Location = new System.Drawing.Point(4, 3);
            this.shButton7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton7.Name = "shButton7";
            this.shButton7.Size = new System.Drawing.Size(50, 25);
            this.shButton7.TabIndex = 13;
            this.shButton7.UseVisualStyleBackColor = true;
            this.shButton7.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel7
            // 
            this.shLabel7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.shLabel7.AutoSize = true;
            this.shLabel7.Location = new System.Drawing.Point(62, 8);
            this.shLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel7.Name = "shLabel7";
            this.shLabel7.Size = new System.Drawing.Size(41, 15);
            this.shLabel7.TabIndex = 12;
            this.shLabel7.Text = "macro";
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.shButton8);
            this.flowLayoutPanel9.Controls.Add(this.shLabel8);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(169, 35);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel9.TabIndex = 10;
            // 
            // shButton8
            // 
            this.shButton8.Location = new System.Drawing.Point(4, 3);
            this.shButton8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton8.Name = "shButton8";
            this.shButton8.Size = new System.Drawing.Size(50, 25);
            this.shButton8.TabIndex = 15;
            this.shButton8.UseVisualStyleBackColor = true;
            this.shButton8.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel8
            // 
            this.shLabel8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.shLabel8.AutoSize = true;
            this.shLabel8.Location = new System.Drawing.Point(62, 8);
            this.shLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel8.Name = "shLabel8";
            this.shLabel8.Size = new System.Drawing.Size(82, 15);
            this.shLabel8.TabIndex = 14;
            this.shLabel8.Text = "arithmetic key";
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.Controls.Add(this.shButton9);
            this.flowLayoutPanel10.Controls.Add(this.shLabel9);
            this.flowLayoutPanel10.Location = new System.Drawing.Point(169, 69);
            this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel10.TabIndex = 11;
            // 
            // shButton9
            // 
            this.shButton9.Location = new System.Drawing.Point(4, 3);
            this.shButton9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton9.Name = "shButton9";
            this.shButton9.Size = new System.Drawing.Size(50, 25);
            this.shButton9.TabIndex = 17;
            this.shButton9.UseVisualStyleBackColor = true;
            this.shButton9.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel9
            // 
            this.shLabel9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shLabel9.AutoSize = true;
            this.shLabel9.Location = new System.Drawing.Point(62, 8);
            this.shLabel9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel9.Name = "shLabel9";
            this.shLabel9.Size = new System.Drawing.Size(75, 15);
            this.shLabel9.TabIndex = 16;
            this.shLabel9.Text = "template key";
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.shButton10);
            this.flowLayoutPanel11.Controls.Add(this.shLabel10);
            this.flowLayoutPanel11.Location = new System.Drawing.Point(169, 103);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel11.TabIndex = 12;
            // 
            // shButton10
            // 
            this.shButton10.Location = new System.Drawing.Point(4, 3);
            this.shButton10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton10.Name = "shButton10";
            this.shButton10.Size = new System.Drawing.Size(50, 25);
            this.shButton10.TabIndex = 19;
            this.shButton10.UseVisualStyleBackColor = true;
            this.shButton10.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel10
            // 
            this.shLabel10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shLabel10.AutoSize = true;
            this.shLabel10.Location = new System.Drawing.Point(62, 8);
            this.shLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel10.Name = "shLabel10";
            this.shLabel10.Size = new System.Drawing.Size(59, 15);
            this.shLabel10.TabIndex = 18;
            this.shLabel10.Text = "comment";
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.Controls.Add(this.shButton11);
            this.flowLayoutPanel12.Controls.Add(this.shLabel11);
            this.flowLayoutPanel12.Location = new System.Drawing.Point(169, 137);
            this.flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel12.TabIndex = 13;
            // 
            // shButton11
            // 
            this.shButton11.Location = new System.Drawing.Point(4, 3);
            this.shButton11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton11.Name = "shButton11";
            this.shButton11.Size = new System.Drawing.Size(50, 25);
            this.shButton11.TabIndex = 21;
            this.shButton11.UseVisualStyleBackColor = true;
            this.shButton11.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel11
            // 
            this.shLabel11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shLabel11.AutoSize = true;
            this.shLabel11.Location = new System.Drawing.Point(62, 8);
            this.shLabel11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel11.Name = "shLabel11";
            this.shLabel11.Size = new System.Drawing.Size(84, 15);
            this.shLabel11.TabIndex = 20;
            this.shLabel11.Text = "cond. specifier";
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.Controls.Add(this.shButton12);
            this.flowLayoutPanel13.Controls.Add(this.shLabel12);
            this.flowLayoutPanel13.Location = new System.Drawing.Point(169, 171);
            this.flowLayoutPanel13.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel13.TabIndex = 14;
            // 
            // shButton12
            // 
            this.shButton12.Location = new System.Drawing.Point(4, 3);
            this.shButton12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton12.Name = "shButton12";
            this.shButton12.Size = new System.Drawing.Size(50, 25);
            this.shButton12.TabIndex = 23;
            this.shButton12.UseVisualStyleBackColor = true;
            this.shButton12.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel12
            // 
            this.shLabel12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shLabel12.AutoSize = true;
            this.shLabel12.Location = new System.Drawing.Point(62, 8);
            this.shLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel12.Name = "shLabel12";
            this.shLabel12.Size = new System.Drawing.Size(92, 15);
            this.shLabel12.TabIndex = 22;
            this.shLabel12.Text = "cond. comment";
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.Controls.Add(this.shButton13);
            this.flowLayoutPanel14.Controls.Add(this.shLabel13);
            this.flowLayoutPanel14.Location = new System.Drawing.Point(335, 1);
            this.flowLayoutPanel14.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel14.TabIndex = 15;
            // 
            // shButton13
            // 
            this.shButton13.Location = new System.Drawing.Point(4, 3);
            this.shButton13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton13.Name = "shButton13";
            this.shButton13.Size = new System.Drawing.Size(50, 25);
            this.shButton13.TabIndex = 25;
            this.shButton13.UseVisualStyleBackColor = true;
            this.shButton13.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel13
            // 
            this.shLabel13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shLabel13.AutoSize = true;
            this.shLabel13.Location = new System.Drawing.Point(62, 8);
            this.shLabel13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel13.Name = "shLabel13";
            this.shLabel13.Size = new System.Drawing.Size(37, 15);
            this.shLabel13.TabIndex = 24;
            this.shLabel13.Text = "string";
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.Controls.Add(this.shButton14);
            this.flowLayoutPanel15.Controls.Add(this.shLabel14);
            this.flowLayoutPanel15.Location = new System.Drawing.Point(335, 35);
            this.flowLayoutPanel15.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel15.TabIndex = 16;
            // 
            // shButton14
            // 
            this.shButton14.Location = new System.Drawing.Point(4, 3);
            this.shButton14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton14.Name = "shButton14";
            this.shButton14.Size = new System.Drawing.Size(50, 25);
            this.shButton14.TabIndex = 27;
            this.shButton14.UseVisualStyleBackColor = true;
            this.shButton14.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel14
            // 
            this.shLabel14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shLabel14.AutoSize = true;
            this.shLabel14.Location = new System.Drawing.Point(62, 8);
            this.shLabel14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel14.Name = "shLabel14";
            this.shLabel14.Size = new System.Drawing.Size(48, 15);
            this.shLabel14.TabIndex = 26;
            this.shLabel14.Text = "variable";
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.Controls.Add(this.shButton15);
            this.flowLayoutPanel16.Controls.Add(this.shLabel15);
            this.flowLayoutPanel16.Location = new System.Drawing.Point(335, 69);
            this.flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel16.TabIndex = 17;
            // 
            // shButton15
            // 
            this.shButton15.Location = new System.Drawing.Point(4, 3);
            this.shButton15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton15.Name = "shButton15";
            this.shButton15.Size = new System.Drawing.Size(50, 25);
            this.shButton15.TabIndex = 29;
            this.shButton15.UseVisualStyleBackColor = true;
            this.shButton15.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel15
            // 
            this.shLabel15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shLabel15.AutoSize = true;
            this.shLabel15.Location = new System.Drawing.Point(62, 8);
            this.shLabel15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel15.Name = "shLabel15";
            this.shLabel15.Size = new System.Drawing.Size(35, 15);
            this.shLabel15.TabIndex = 28;
            this.shLabel15.Text = "value";
            // 
            // flowLayoutPanel17
            // 
            this.flowLayoutPanel17.Controls.Add(this.shButton16);
            this.flowLayoutPanel17.Controls.Add(this.shLabel16);
            this.flowLayoutPanel17.Location = new System.Drawing.Point(335, 103);
            this.flowLayoutPanel17.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            this.flowLayoutPanel17.Size = new System.Drawing.Size(163, 32);
            this.flowLayoutPanel17.TabIndex = 18;
            // 
            // shButton16
            // 
            this.shButton16.Location = new System.Drawing.Point(4, 3);
            this.shButton16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shButton16.Name = "shButton16";
            this.shButton16.Size = new System.Drawing.Size(50, 25);
            this.shButton16.TabIndex = 31;
            this.shButton16.UseVisualStyleBackColor = true;
            this.shButton16.Click += new System.EventHandler(this.ShButton_Click);
            // 
            // shLabel16
            // 
            this.shLabel16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shLabel16.AutoSize = true;
            this.shLabel16.Location = new System.Drawing.Point(62, 8);
            this.shLabel16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shLabel16.Name = "shLabel16";
            this.shLabel16.Size = new System.Drawing.Size(71, 15);
            this.shLabel16.TabIndex = 30;
            this.shLabel16.Text = "background";
            // 
            // shResetButton
            // 
            this.shResetButton.Location = new System.Drawing.Point(335, 137);
            this.shResetButton.Margin = new System.Windows.Forms.Padding(1);
            this.shResetButton.Name = "shResetButton";
            this.shResetButton.Size = new System.Drawing.Size(163, 32);
            this.shResetButton.TabIndex = 19;
            this.shResetButton.Text = "Reset to default colors";
            this.shResetButton.UseVisualStyleBackColor = true;
            this.shResetButton.Click += new System.EventHandler(this.ShResetButton_Click);
            // 
            // disableSyntaxHighlightCheckBox
            // 
            this.disableSyntaxHighlightCheckBox.AutoSize = true;
            this.disableSyntaxHighlightCheckBox.Location = new System.Drawing.Point(338, 177);
            this.disableSyntaxHighlightCheckBox.Margin = new System.Windows.Forms.Padding(4, 7, 4, 3);
            this.disableSyntaxHighlightCheckBox.Name = "disableSyntaxHighlightCheckBox";
            this.disableSyntaxHighlightCheckBox.Size = new System.Drawing.Size(169, 19);
            this.disableSyntaxHighlightCheckBox.TabIndex = 20;
            this.disableSyntaxHighlightCheckBox.Text = "Disable syntax highlighting";
            this.disableSyntaxHighlightCheckBox.UseVisualStyleBackColor = true;
            this.disableSyntaxHighlightCheckBox.CheckedChanged += new System.EventHandler(this.disableSyntaxHighlightCheckBox_CheckedChanged);
            // 
            // editorGroupBox
            // 
            this.editorGroupBox.Controls.Add(this.flowLayoutPanel20);
            this.editorGroupBox.Location = new System.Drawing.Point(4, 238);
            this.editorGroupBox.Margin = new System.Windows.Forms.Padding(1);
            this.editorGroupBox.Name = "editorGroupBox";
            this.editorGroupBox.Size = new System.Drawing.Size(519, 161);
            this.editorGroupBox.TabIndex = 2;
            this.editorGroupBox.TabStop = false;
            this.editorGroupBox.Text = "Editor Settings";
            // 
            // flowLayoutPanel20
            // 
            this.flowLayoutPanel20.Controls.Add(this.flowLayoutPanel19);
            this.flowLayoutPanel20.Controls.Add(this.flowLayoutPanel18);
            this.flowLayoutPanel20.Controls.Add(this.replaceTabBySpacesCB);
            this.flowLayoutPanel20.Controls.Add(this.keywordcheckbox);
            this.flowLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel20.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel20.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutPanel20.Name = "flowLayoutPanel20";
            this.flowLayoutPanel20.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel20.Size = new System.Drawing.Size(513, 139);
            this.flowLayoutPanel20.TabIndex = 3;
            // 
            // flowLayoutPanel19
            // 
            this.flowLayoutPanel19.AutoSize = true;
            this.flowLayoutPanel19.Controls.Add(this.editorFntLabel);
            this.flowLayoutPanel19.Controls.Add(this.selectedEditorFontLabel);
            this.flowLayoutPanel19.Controls.Add(this.chooseEditorFontButton);
            this.flowLayoutPanel19.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel19.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            this.flowLayoutPanel19.Size = new System.Drawing.Size(481, 38);
            this.flowLayoutPanel19.TabIndex = 4;
            // 
            // editorFntLabel
            // 
            this.editorFntLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editorFntLabel.AutoSize = true;
            this.editorFntLabel.Location = new System.Drawing.Point(0, 11);
            this.editorFntLabel.Margin = new System.Windows.Forms.Padding(0);
            this.editorFntLabel.Name = "editorFntLabel";
            this.editorFntLabel.Size = new System.Drawing.Size(66, 15);
            this.editorFntLabel.TabIndex = 41;
            this.editorFntLabel.Text = "Editor font:";
            this.editorFntLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectedEditorFontLabel
            // 
            this.selectedEditorFontLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedEditorFontLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectedEditorFontLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectedEditorFontLabel.Location = new System.Drawing.Point(69, 0);
            this.selectedEditorFontLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.selectedEditorFontLabel.Name = "selectedEditorFontLabel";
            this.selectedEditorFontLabel.Size = new System.Drawing.Size(362, 38);
            this.selectedEditorFontLabel.TabIndex = 42;
            this.selectedEditorFontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chooseEditorFontButton
            // 
            this.chooseEditorFontButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chooseEditorFontButton.Location = new System.Drawing.Point(434, 7);
            this.chooseEditorFontButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chooseEditorFontButton.Name = "chooseEditorFontButton";
            this.chooseEditorFontButton.Size = new System.Drawing.Size(47, 23);
            this.chooseEditorFontButton.TabIndex = 34;
            this.chooseEditorFontButton.Text = "...";
            this.chooseEditorFontButton.UseVisualStyleBackColor = true;
            this.chooseEditorFontButton.Click += new System.EventHandler(this.editorFontDialog_Click);
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.AutoSize = true;
            this.flowLayoutPanel18.Controls.Add(this.tabStopLabel);
            this.flowLayoutPanel18.Controls.Add(this.tabSpacesNumericUpDown);
            this.flowLayoutPanel18.Location = new System.Drawing.Point(4, 45);
            this.flowLayoutPanel18.Margin = new System.Windows.Forms.Padding(1, 4, 1, 1);
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            this.flowLayoutPanel18.Size = new System.Drawing.Size(154, 23);
            this.flowLayoutPanel18.TabIndex = 5;
            // 
            // tabStopLabel
            // 
            this.tabStopLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tabStopLabel.AutoSize = true;
            this.tabStopLabel.Location = new System.Drawing.Point(0, 4);
            this.tabStopLabel.Margin = new System.Windows.Forms.Padding(0);
            this.tabStopLabel.Name = "tabStopLabel";
            this.tabStopLabel.Size = new System.Drawing.Size(104, 15);
            this.tabStopLabel.TabIndex = 65;
            this.tabStopLabel.Text = "Tab stop distance: ";
            // 
            // tabSpacesNumericUpDown
            // 
            this.tabSpacesNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tabSpacesNumericUpDown.Location = new System.Drawing.Point(104, 0);
            this.tabSpacesNumericUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.tabSpacesNumericUpDown.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.tabSpacesNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tabSpacesNumericUpDown.Name = "tabSpacesNumericUpDown";
            this.tabSpacesNumericUpDown.Size = new System.Drawing.Size(50, 23);
            this.tabSpacesNumericUpDown.TabIndex = 35;
            this.tabSpacesNumericUpDown.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.tabSpacesNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tabSpacesNumericUpDown.ValueChanged += new System.EventHandler(this.tabSpacesNumericUpDown_ValueChanged);
            // 
            // replaceTabBySpacesCB
            // 
            this.replaceTabBySpacesCB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.replaceTabBySpacesCB.AutoSize = true;
            this.replaceTabBySpacesCB.Checked = true;
            this.replaceTabBySpacesCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.replaceTabBySpacesCB.Location = new System.Drawing.Point(3, 72);
            this.replaceTabBySpacesCB.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.replaceTabBySpacesCB.Name = "replaceTabBySpacesCB";
            this.replaceTabBySpacesCB.Size = new System.Drawing.Size(223, 19);
            this.replaceTabBySpacesCB.TabIndex = 6;
            this.replaceTabBySpacesCB.Text = "Replace Tab with spaces, while typing";
            this.replaceTabBySpacesCB.UseVisualStyleBackColor = true;
            this.replaceTabBySpacesCB.CheckedChanged += new System.EventHandler(this.replaceTabBySpacesCB_CheckedChanged);
            // 
            // keywordcheckbox
            // 
            this.keywordcheckbox.AutoSize = true;
            this.keywordcheckbox.Checked = true;
            this.keywordcheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.keywordcheckbox.Location = new System.Drawing.Point(3, 94);
            this.keywordcheckbox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.keywordcheckbox.Name = "keywordcheckbox";
            this.keywordcheckbox.Size = new System.Drawing.Size(278, 19);
            this.keywordcheckbox.TabIndex = 7;
            this.keywordcheckbox.Text = "Enable the auto complete feature (CTRL+Space)";
            this.keywordcheckbox.UseVisualStyleBackColor = true;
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
            this.nn3ExeWinButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3ExeWinButton.Location = new System.Drawing.Point(419, 6);
            this.nn3ExeWinButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3ExeWinButton.Name = "nn3ExeWinButton";
            this.nn3ExeWinButton.Size = new System.Drawing.Size(47, 23);
            this.nn3ExeWinButton.TabIndex = 11;
            this.nn3ExeWinButton.Text = "...";
            this.nn3ExeWinButton.UseVisualStyleBackColor = true;
            // 
            // EditorOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EditorFLP);
            this.Name = "EditorOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.EditorFLP.ResumeLayout(false);
            this.syntaxHighlightingGroupBox.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel13.PerformLayout();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel14.PerformLayout();
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            this.flowLayoutPanel16.ResumeLayout(false);
            this.flowLayoutPanel16.PerformLayout();
            this.flowLayoutPanel17.ResumeLayout(false);
            this.flowLayoutPanel17.PerformLayout();
            this.editorGroupBox.ResumeLayout(false);
            this.flowLayoutPanel20.ResumeLayout(false);
            this.flowLayoutPanel20.PerformLayout();
            this.flowLayoutPanel19.ResumeLayout(false);
            this.flowLayoutPanel19.PerformLayout();
            this.flowLayoutPanel18.ResumeLayout(false);
            this.flowLayoutPanel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSpacesNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows_Form_Designer_generated_code
        #endregion Component_Designer_generated_code
    }
}
