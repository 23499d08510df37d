/*
 * Loads Gnuplot diagram settings from Properties.Settings.Default into the controls of an options
 * page, and writes them back in setGnuplotSettings, which SaveUserOptions calls only when the
 * dialog returns OK. The legend position is kept as one comma-separated string whose three parts
 * map, by item index, to the three position combo boxes. Event handlers show or hide dependent
 * controls, check the stylesheet path, and let the user pick a font or a file. Creating a
 * stylesheet first copies the current control values into the settings, then writes a .plt file
 * through the Gnuplotexport instance and puts its path in the text box.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace evtalio
{
	/// <summary>
	/// Options tabpage for Gnuplot settings.
	/// </summary>
	public class GnuplotOptions : Options.PelrerelOptionsControl
	{
		#region V. Designer variables
		private System.Windows.Forms.FlowLayoutPanel GnuplotFLP;
		private System.Windows.Forms.FlowLayoutPanel teltetorLinFLP;
		private System.Windows.Forms.TextBox teltetorExeLinTB;
		private System.Windows.Forms.Button teltetorExeLinButton;
		private System.Windows.Forms.Label teltetorExeLinLabel;
		private System.Windows.Forms.Label nn3ExeWinLabel;
		private System.Windows.Forms.Button nn3ExeWinButton;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox GnuplotSettingsGroupBox;
		private System.Windows.Forms.FlowLayoutPanel gpltDiagrSettFLP;
		private System.Windows.Forms.Label gpltLineLabel;
		/// <summary>
		/// Line thickness in pixels, limited by the designer to 1 through 8 and stored as an int.
		/// </summary>
		private System.Windows.Forms.NumericUpDown gpltLineThickness;
		private System.Windows.Forms.Label gpltBorderLabel;
		private System.Windows.Forms.Button gpltFontButton;
		private System.Windows.Forms.ComboBox Pos3ComboBox;
		private System.Windows.Forms.ComboBox Pos2ComboBox;
		/// <summary>
		/// Pos1 holds Left/Right/Center, Pos2 holds Top/Bottom/Center and Pos3 holds
		/// Inside/Outside; the constructor switches pick items by index, so reordering the Items
		/// lists breaks the mapping.
		/// </summary>
		private System.Windows.Forms.ComboBox Pos1ComboBox;
        private System.Windows.Forms.Button createStylesButton;
        private System.Windows.Forms.Label gpltPositionLabel;
        private System.Windows.Forms.CheckBox keyBoxedCheckBox;
        private System.Windows.Forms.Label gpltLegendFontLabel;
        /// <summary>
        /// Legend font size from 6 to 30 in steps of 0.25, shown with one decimal place.
        /// </summary>
        private System.Windows.Forms.NumericUpDown gpltKeyFontSize;
        /// <summary>
        /// Border thickness from 0 (the NumericUpDown default minimum) through 5.
        /// </summary>
        private System.Windows.Forms.NumericUpDown gpltBorderThickness;
        private System.Windows.Forms.CheckBox gpltKeyCB;
		private System.Windows.Forms.RadioButton superscriptRadioButton;
		private System.Windows.Forms.RadioButton subscriptRadioButton;
        private System.Windows.Forms.Label gpltFontLabel;
		private GroupBox legendGB;
		private FlowLayoutPanel flowLayoutPanel2;
		private CheckBox showAxisDialogCheckBox;
		private GroupBox StylesheetGB;
		private FlowLayoutPanel stylesheetFLP;
		private RadioButton styleLinkRadioButton;
		private RadioButton styleContentRadioButton;
		private Button pathStylesButton;
		private Label StylesheetLabel1;
		private Label StylesheetLabel2;
		private TextBox pathStylesTB;
		private Label fontLabel;
		private FlowLayoutPanel flowLayoutPanel1;
		private FlowLayoutPanel flowLayoutPanel3;
		#endregion
		private readonly Gnuplotexport gnuplotexport;   // for creating stylesheet

		public GnuplotOptions()
		{
			InitializeComponent();
            // Sets the same scaling values that InitializeComponent already applied.
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;

            gnuplotexport = new Gnuplotexport();

            gpltLineThickness.Value = Properties.Settings.Default.GpltLineThickness;
            gpltBorderThickness.Value = Properties.Settings.Default.GpltBorderThickness;

            gpltKeyCB.Checked = Properties.Settings.Default.GpltKeyEnabled;
            // Assigning Checked above raises CheckedChanged only when the value differs from the
            // designer default of false, so these assignments set the legend controls' visibility
            // for the unchanged case as well.
            keyBoxedCheckBox.Visible = gpltKeyCB.Checked;
            keyBoxedCheckBox.Checked = Properties.Settings.Default.GpltKeyBoxed;
            gpltKeyFontSize.Visible = gpltKeyCB.Checked;
            gpltKeyFontSize.Value = Properties.Settings.Default.GpltKeyFontsize;
			gpltLegendFontLabel.Visible = gpltKeyCB.Checked;
            gpltPositionLabel.Visible = gpltKeyCB.Checked;
            Pos1ComboBox.Visible = gpltKeyCB.Checked;
            Pos2ComboBox.Visible = gpltKeyCB.Checked;
            Pos3ComboBox.Visible = gpltKeyCB.Checked;
            // Each part of the stored position is trimmed and matched exactly; for example "Right,
            // Top, Inside" selects indices 1, 0 and 0, and an unknown or empty part leaves that
            // box unselected (-1).
            Pos1ComboBox.SelectedIndex = -1;
            string[] results = Properties.Settings.Default.GpltKeyPosition.Split(',');
            switch (results[0].Trim())
            {
                case "Left":
                    Pos1ComboBox.SelectedIndex = 0;
                    break;
                case "Right":
                    Pos1ComboBox.SelectedIndex = 1;
                    break;
                case "Center":
                    Pos1ComboBox.SelectedIndex = 2;
                    break;
                default:
                    Pos1ComboBox.SelectedIndex = -1;
					break;
            };
            switch (results[1].Trim())
            {
                case "Top":
                    Pos2ComboBox.SelectedIndex = 0;
                    break;
                case "Bottom":
                    Pos2ComboBox.SelectedIndex = 1;
                    break;
                case "Center":
                    Pos2ComboBox.SelectedIndex = 2;
                    break;
                default:
                    Pos2ComboBox.SelectedIndex = -1;
                    break;
            };
            switch (results[2].Trim())
            {
                case "Inside":
                    Pos3ComboBox.SelectedIndex = 0;
                    break;
                case "Outside":
                    Pos3ComboBox.SelectedIndex = 1;
                    break;
                default:
                    Pos3ComboBox.SelectedIndex = -1;
                    break;
            };

            // The dialog keeps the current font so setGnuplotSettings saves it unchanged if the
            // user never opens the font picker.
            fontDialog1.Font = Properties.Settings.Default.GpltFont;
            this.gpltFontLabel.Font = Properties.Settings.Default.GpltFont;
            // Size is rounded to whole points for display only, so 9.75 pt is shown as "10 pt".
            this.gpltFontLabel.Text = Properties.Settings.Default.GpltFont.Name.ToString() + ", "
                                + Properties.Settings.Default.GpltFont.Size.ToString("0") + " pt";

            // "noenhanced" contains "noen" but "enhanced" does not, so the match is
            // case-insensitive and selects superscript only for the noenhanced mode.
            superscriptRadioButton.Checked = Properties.Settings.Default.GpltSubpscript.ToLower().Contains("noen");
			subscriptRadioButton.Checked = !superscriptRadioButton.Checked;

            showAxisDialogCheckBox.Checked = Properties.Settings.Default.GpltShow1DDialog;

			styleLinkRadioButton.Checked = Properties.Settings.Default.GpltSeparateStyle;
			styleContentRadioButton.Checked = !styleLinkRadioButton.Checked;

            this.pathStylesTB.Text = Properties.Settings.Default.GpltPathStylesheet;
            // The hint about the default stylesheet location appears only in link mode with an
            // empty path.
            this.StylesheetLabel2.Visible = this.styleLinkRadioButton.Checked && (this.pathStylesTB.Text == "");

        }

		/// <summary>
		/// Any result other than OK leaves the stored settings untouched by this method.
		/// </summary>
		public override void SaveUserOptions(DialogResult returnValue)
		{
			if (returnValue == DialogResult.OK)
			{
				this.setGnuplotSettings();
			}
		}
		/// <summary>
		/// Copies every control value into Properties.Settings.Default; it is called on OK and
		/// before a stylesheet is created.
		/// </summary>
		private void setGnuplotSettings()
		{
			Properties.Settings.Default.GpltFont = fontDialog1.Font;
			if (superscriptRadioButton.Checked) Properties.Settings.Default.GpltSubpscript = "noenhanced";
			else Properties.Settings.Default.GpltSubpscript = "enhanced";
            Properties.Settings.Default.GpltPathStylesheet = pathStylesTB.Text;
			Properties.Settings.Default.GpltSeparateStyle = styleLinkRadioButton.Checked;
            Properties.Settings.Default.GpltLineThickness = (int)gpltLineThickness.Value;
            Properties.Settings.Default.GpltBorderThickness = (int)gpltBorderThickness.Value;
            Properties.Settings.Default.GpltKeyEnabled = gpltKeyCB.Checked;
            Properties.Settings.Default.GpltKeyBoxed = keyBoxedCheckBox.Checked;
            // The cast to int drops the fraction, so a legend font size of 8.75 is stored as 8.
            Properties.Settings.Default.GpltKeyFontsize = (int)gpltKeyFontSize.Value;

            string P3 = "";
            string P1 = P3;
            string P2 = P3;
            // An unselected box contributes an empty part, so only the middle box set to Bottom
            // gives ",Bottom,", which the constructor reads back as -1, 1, -1.
            if (Pos1ComboBox.SelectedIndex != -1) P1 = Pos1ComboBox.Items[Pos1ComboBox.SelectedIndex].ToString();
            if (Pos2ComboBox.SelectedIndex != -1) P2 = Pos2ComboBox.Items[Pos2ComboBox.SelectedIndex].ToString();
            if (Pos3ComboBox.SelectedIndex != -1) P3 = Pos3ComboBox.Items[Pos3ComboBox.SelectedIndex].ToString();
            Properties.Settings.Default.GpltKeyPosition = P1 + "," + P2 + "," + P3;

            Properties.Settings.Default.GpltShow1DDialog = showAxisDialogCheckBox.Checked;
        }

        #region Event-Handlers
        private void gpltFontButton_Click(object sender, System.EventArgs e)
		{
			// The picker offers only horizontal, existing fonts and no effects such as underline
			// or color.
			this.fontDialog1.AllowVerticalFonts = false;
			this.fontDialog1.FontMustExist = true;
			this.fontDialog1.ShowEffects = false;
			DialogResult result;
			result = fontDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				this.gpltFontLabel.Text = this.fontDialog1.Font.Name.ToString() + ", "
					+ this.fontDialog1.Font.Size.ToString("0") + " pt";
				// The label previews the chosen font in its own face; the font itself is saved
				// from fontDialog1 in setGnuplotSettings.
				this.gpltFontLabel.Font = this.fontDialog1.Font;
            }
		}

        /// <summary>
        /// Shows the boxed option, font size and position controls only while the legend is
        /// enabled; the constructor applies the same rule on load.
        /// </summary>
        private void gpltKeyCB_CheckedChanged(object sender, EventArgs e)
        {
            keyBoxedCheckBox.Visible = gpltKeyCB.Checked;
            gpltKeyFontSize.Visible = gpltKeyCB.Checked;
            gpltLegendFontLabel.Visible = gpltKeyCB.Checked;
            gpltPositionLabel.Visible = gpltKeyCB.Checked;
            Pos1ComboBox.Visible = gpltKeyCB.Checked;
            Pos2ComboBox.Visible = gpltKeyCB.Checked;
            Pos3ComboBox.Visible = gpltKeyCB.Checked;
        }

        private void createStylesButton_Click(object sender, EventArgs e)
		{
			// Settings are updated first so the stylesheet is written from the values currently on
			// the page.
			setGnuplotSettings();

			// GetDirectoryName drops the last segment of AppDirectory, so the scripts folder sits
			// beside that segment.
			string myDirectory = Path.Combine(Path.GetDirectoryName(Properties.Settings.Default.AppDirectory), "scripts");

			if (IOQueries.IsInProgramFiles(myDirectory))
			{ 	// no write permissions allowed in C:\Program files => copy to My Documents instead
				myDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "pelrerel");
			}

			// CreateDirectory also creates any missing parent folders.
			if (!Directory.Exists(myDirectory))
			{
				Directory.CreateDirectory(myDirectory);
			}

			// From here the variable holds the full file path rather than the folder.
			myDirectory = Path.Combine(myDirectory, "style_sheet_pelrerel.plt");

			// StreamWriter with only a path creates the file or overwrites an existing one.
			StreamWriter wrt = new StreamWriter(myDirectory);
			gnuplotexport.createStylesheet(wrt);
			wrt.Close();

			// Setting the text raises TextChanged, which updates the visibility of the stylesheet
			// hint.
			this.pathStylesTB.Text = myDirectory;
		}

        /// <summary>
        /// In link mode the hint stays visible unless the text names an existing file: empty or not
        /// yet existing text shows it, an existing file hides it.
        /// </summary>
        private void pathStylesTB_TextChanged(object sender, EventArgs e)
        {
            if (!File.Exists(this.pathStylesTB.Text) && (this.pathStylesTB.Text != ""))
            {	// do not show error message after each character typed
                this.StylesheetLabel2.Visible = this.styleLinkRadioButton.Checked;
            }
			else this.StylesheetLabel2.Visible = this.styleLinkRadioButton.Checked && (this.pathStylesTB.Text == "");
        }

        /// <summary>
        /// On leaving the box the path is trimmed; a non-empty path to a missing file triggers a
        /// warning, is cleared, and focus returns to the box.
        /// </summary>
        private void pathStylesTB_Leave(object sender, EventArgs e)
        {
            this.pathStylesTB.Text = this.pathStylesTB.Text.Trim();
            if (!File.Exists(this.pathStylesTB.Text) && (this.pathStylesTB.Text != ""))
            {
                MessageBox.Show("Please enter a valid path for the Gnuplot stylesheet.", 
					"File does not exist", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Warning);
                this.pathStylesTB.Text = "";
				// The text is now empty, so the hint shows whenever link mode is on.
				this.StylesheetLabel2.Visible = this.styleLinkRadioButton.Checked && (this.pathStylesTB.Text == "");
                this.pathStylesTB.Select();
            }
			else this.StylesheetLabel2.Visible = this.styleLinkRadioButton.Checked && (this.pathStylesTB.Text == "");
        }

        /// <summary>
        /// Radio buttons in the same panel uncheck each other, so this fires both when link mode
        /// turns on and when it turns off.
        /// </summary>
        private void styleLinkRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.StylesheetLabel2.Visible = this.styleLinkRadioButton.Checked && (this.pathStylesTB.Text == "");
        }

        private void pathStylesButton_Click(object sender, EventArgs e)
        {
            this.openMiscFileDialog.DefaultExt = "plt";
            this.openMiscFileDialog.Filter = "Gnuplot files|*.plt|All files|*.*";
            // The dialog starts in the folder of the current stylesheet only when that file
            // exists.
            if (File.Exists(this.pathStylesTB.Text) && (this.pathStylesTB.Text != ""))
                this.openMiscFileDialog.InitialDirectory = Path.GetDirectoryName(this.pathStylesTB.Text);
            if (this.openMiscFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen name goes through TextChanged, which hides the hint for an existing
                // file.
                this.pathStylesTB.Text = this.openMiscFileDialog.FileName;
            }
        }
        #endregion




        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			GnuplotFLP = new System.Windows.Forms.FlowLayoutPanel();
			GnuplotSettingsGroupBox = new System.Windows.Forms.GroupBox();
			gpltDiagrSettFLP = new System.Windows.Forms.FlowLayoutPanel();
			gpltLineLabel = new System.Windows.Forms.Label();
			gpltLineThickness = new System.Windows.Forms.NumericUpDown();
			gpltBorderLabel = new System.Windows.Forms.Label();
			gpltBorderThickness = new System.Windows.Forms.NumericUpDown();
			legendGB = new System.Windows.Forms.GroupBox();
			flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			gpltKeyCB = new System.Windows.Forms.CheckBox();
			keyBoxedCheckBox = new System.Windows.Forms.CheckBox();
			flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			gpltLegendFontLabel = new System.Windows.Forms.Label();
			gpltKeyFontSize = new System.Windows.Forms.NumericUpDown();
			gpltPositionLabel = new System.Windows.Forms.Label();
			Pos1ComboBox = new System.Windows.Forms.ComboBox();
			Pos2ComboBox = new System.Windows.Forms.ComboBox();
			Pos3ComboBox = new System.Windows.Forms.ComboBox();
			fontLabel = new System.Windows.Forms.Label();
			gpltFontLabel = new System.Windows.Forms.Label();
			gpltFontButton = new System.Windows.Forms.Button();
			subscriptRadioButton = new System.Windows.Forms.RadioButton();
			superscriptRadioButton = new System.Windows.Forms.RadioButton();
			showAxisDialogCheckBox = new System.Windows.Forms.CheckBox();
			StylesheetGB = new System.Windows.Forms.GroupBox();
			stylesheetFLP = new System.Windows.Forms.FlowLayoutPanel();
			styleContentRadioButton = new System.Windows.Forms.RadioButton();
			styleLinkRadioButton = new System.Windows.Forms.RadioButton();
			flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			StylesheetLabel1 = new System.Windows.Forms.Label();
			pathStylesTB = new System.Windows.Forms.TextBox();
			pathStylesButton = new System.Windows.Forms.Button();
			StylesheetLabel2 = new System.Windows.Forms.Label();
			createStylesButton = new System.Windows.Forms.Button();
			nn3ExeWinLabel = new System.Windows.Forms.Label();
			nn3ExeWinButton = new System.Windows.Forms.Button();
			GnuplotFLP.SuspendLayout();
			GnuplotSettingsGroupBox.SuspendLayout();
			gpltDiagrSettFLP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gpltLineThickness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gpltBorderThickness)).BeginInit();
			legendGB.SuspendLayout();
			flowLayoutPanel2.SuspendLayout();
			flowLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gpltKeyFontSize)).BeginInit();
			StylesheetGB.SuspendLayout();
			stylesheetFLP.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// GnuplotFLP
			// 
			GnuplotFLP.AutoScroll = true;
			GnuplotFLP.Controls.Add(GnuplotSettingsGroupBox);
			GnuplotFLP.Controls.Add(StylesheetGB);
			GnuplotFLP.Controls.Add(createStylesButton);
			GnuplotFLP.Dock = System.Windows.Forms.DockStyle.Fill;
			GnuplotFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			GnuplotFLP.Location = new System.Drawing.Point(0, 0);
			GnuplotFLP.Name = "GnuplotFLP";
			GnuplotFLP.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			GnuplotFLP.Size = new System.Drawing.Size(526, 400);
			GnuplotFLP.TabIndex = 0;
			GnuplotFLP.WrapContents = false;
			// 
			// GnuplotSettingsGroupBox
			// 
			GnuplotSettingsGroupBox.Controls.Add(gpltDiagrSettFLP);
			GnuplotSettingsGroupBox.Location = new System.Drawing.Point(3, 3);
			GnuplotSettingsGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			GnuplotSettingsGroupBox.Name = "GnuplotSettingsGroupBox";
			GnuplotSettingsGroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			GnuplotSettingsGroupBox.Size = new System.Drawing.Size(522, 245);
			GnuplotSettingsGroupBox.TabIndex = 50;
			GnuplotSettingsGroupBox.TabStop = false;
			GnuplotSettingsGroupBox.Text = "Diagram settings";
			// 
			// gpltDiagrSettFLP
			// 
			gpltDiagrSettFLP.Controls.Add(gpltLineLabel);
			gpltDiagrSettFLP.Controls.Add(gpltLineThickness);
			gpltDiagrSettFLP.Controls.Add(gpltBorderLabel);
			gpltDiagrSettFLP.Controls.Add(gpltBorderThickness);
			gpltDiagrSettFLP.Controls.Add(legendGB);
			gpltDiagrSettFLP.Controls.Add(fontLabel);
			gpltDiagrSettFLP.Controls.Add(gpltFontLabel);
			gpltDiagrSettFLP.Controls.Add(gpltFontButton);
			gpltDiagrSettFLP.Controls.Add(subscriptRadioButton);
			gpltDiagrSettFLP.Controls.Add(superscriptRadioButton);
			gpltDiagrSettFLP.Controls.Add(showAxisDialogCheckBox);
			gpltDiagrSettFLP.Dock = System.Windows.Forms.DockStyle.Fill;
			gpltDiagrSettFLP.Location = new System.Drawing.Point(4, 19);
			gpltDiagrSettFLP.Name = "gpltDiagrSettFLP";
			gpltDiagrSettFLP.Size = new System.Drawing.Size(514, 223);
			gpltDiagrSettFLP.TabIndex = 65;
			// 
			// gpltLineLabel
			// 
			gpltLineLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			gpltLineLabel.AutoSize = true;
			gpltLineLabel.Location = new System.Drawing.Point(4, 4);
			gpltLineLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			gpltLineLabel.Name = "gpltLineLabel";
			gpltLineLabel.Size = new System.Drawing.Size(108, 15);
			gpltLineLabel.TabIndex = 45;
			gpltLineLabel.Text = "Line thickness (px):";
			// 
			// gpltLineThickness
			// 
			gpltLineThickness.Location = new System.Drawing.Point(116, 0);
			gpltLineThickness.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			gpltLineThickness.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			gpltLineThickness.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			gpltLineThickness.Name = "gpltLineThickness";
			gpltLineThickness.Size = new System.Drawing.Size(50, 23);
			gpltLineThickness.TabIndex = 46;
			gpltLineThickness.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			gpltLineThickness.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// gpltBorderLabel
			// 
			gpltBorderLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			gpltBorderLabel.AutoSize = true;
			gpltBorderLabel.Location = new System.Drawing.Point(175, 4);
			gpltBorderLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			gpltBorderLabel.Name = "gpltBorderLabel";
			gpltBorderLabel.Size = new System.Drawing.Size(121, 15);
			gpltBorderLabel.TabIndex = 51;
			gpltBorderLabel.Text = "Border thickness (px):";
			// 
			// gpltBorderThickness
			// 
			gpltDiagrSettFLP.SetFlowBreak(gpltBorderThickness, true);
			gpltBorderThickness.Location = new System.Drawing.Point(300, 0);
			gpltBorderThickness.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			gpltBorderThickness.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			gpltBorderThickness.Name = "gpltBorderThickness";
			gpltBorderThickness.Size = new System.Drawing.Size(50, 23);
			gpltBorderThickness.TabIndex = 52;
			gpltBorderThickness.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			gpltBorderThickness.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// legendGB
			// 
			legendGB.Controls.Add(flowLayoutPanel2);
			legendGB.Location = new System.Drawing.Point(3, 26);
			legendGB.Name = "legendGB";
			legendGB.Size = new System.Drawing.Size(495, 90);
			legendGB.TabIndex = 66;
			legendGB.TabStop = false;
			legendGB.Text = "Legend";
			// 
			// flowLayoutPanel2
			// 
			flowLayoutPanel2.Controls.Add(gpltKeyCB);
			flowLayoutPanel2.Controls.Add(keyBoxedCheckBox);
			flowLayoutPanel2.Controls.Add(flowLayoutPanel3);
			flowLayoutPanel2.Controls.Add(gpltPositionLabel);
			flowLayoutPanel2.Controls.Add(Pos1ComboBox);
			flowLayoutPanel2.Controls.Add(Pos2ComboBox);
			flowLayoutPanel2.Controls.Add(Pos3ComboBox);
			flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			flowLayoutPanel2.Location = new System.Drawing.Point(3, 19);
			flowLayoutPanel2.Name = "flowLayoutPanel2";
			flowLayoutPanel2.Size = new System.Drawing.Size(489, 68);
			flowLayoutPanel2.TabIndex = 0;
			// 
			// gpltKeyCB
			// 
			gpltKeyCB.Anchor = System.Windows.Forms.AnchorStyles.Left;
			gpltKeyCB.AutoSize = true;
			gpltKeyCB.Location = new System.Drawing.Point(4, 6);
			gpltKeyCB.Margin = new System.Windows.Forms.Padding(4, 2, 4, 0);
			gpltKeyCB.Name = "gpltKeyCB";
			gpltKeyCB.Size = new System.Drawing.Size(68, 19);
			gpltKeyCB.TabIndex = 50;
			gpltKeyCB.Text = "Enabled";
			gpltKeyCB.UseVisualStyleBackColor = true;
			gpltKeyCB.CheckedChanged += gpltKeyCB_CheckedChanged;
			// 
			// keyBoxedCheckBox
			// 
			keyBoxedCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			keyBoxedCheckBox.AutoSize = true;
			keyBoxedCheckBox.Location = new System.Drawing.Point(80, 6);
			keyBoxedCheckBox.Margin = new System.Windows.Forms.Padding(4, 2, 4, 0);
			keyBoxedCheckBox.Name = "keyBoxedCheckBox";
			keyBoxedCheckBox.Size = new System.Drawing.Size(59, 19);
			keyBoxedCheckBox.TabIndex = 55;
			keyBoxedCheckBox.Text = "Boxed";
			keyBoxedCheckBox.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel3
			// 
			flowLayoutPanel3.AutoSize = true;
			flowLayoutPanel3.Controls.Add(gpltLegendFontLabel);
			flowLayoutPanel3.Controls.Add(gpltKeyFontSize);
			flowLayoutPanel2.SetFlowBreak(flowLayoutPanel3, true);
			flowLayoutPanel3.Location = new System.Drawing.Point(146, 3);
			flowLayoutPanel3.Name = "flowLayoutPanel3";
			flowLayoutPanel3.Size = new System.Drawing.Size(108, 23);
			flowLayoutPanel3.TabIndex = 64;
			// 
			// gpltLegendFontLabel
			// 
			gpltLegendFontLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			gpltLegendFontLabel.AutoSize = true;
			gpltLegendFontLabel.Location = new System.Drawing.Point(1, 4);
			gpltLegendFontLabel.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			gpltLegendFontLabel.Name = "gpltLegendFontLabel";
			gpltLegendFontLabel.Size = new System.Drawing.Size(56, 15);
			gpltLegendFontLabel.TabIndex = 53;
			gpltLegendFontLabel.Text = "Font size:";
			// 
			// gpltKeyFontSize
			// 
			gpltKeyFontSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
			gpltKeyFontSize.DecimalPlaces = 1;
			gpltKeyFontSize.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
			gpltKeyFontSize.Location = new System.Drawing.Point(58, 0);
			gpltKeyFontSize.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			gpltKeyFontSize.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			gpltKeyFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
			gpltKeyFontSize.Name = "gpltKeyFontSize";
			gpltKeyFontSize.Size = new System.Drawing.Size(50, 23);
			gpltKeyFontSize.TabIndex = 54;
			gpltKeyFontSize.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			gpltKeyFontSize.Value = new decimal(new int[] { 8, 0, 0, 0 });
			// 
			// gpltPositionLabel
			// 
			gpltPositionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			gpltPositionLabel.AutoSize = true;
			gpltPositionLabel.Location = new System.Drawing.Point(4, 37);
			gpltPositionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			gpltPositionLabel.Name = "gpltPositionLabel";
			gpltPositionLabel.Size = new System.Drawing.Size(53, 15);
			gpltPositionLabel.TabIndex = 7;
			gpltPositionLabel.Text = "Position:";
			// 
			// Pos1ComboBox
			// 
			Pos1ComboBox.FormattingEnabled = true;
			Pos1ComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			Pos1ComboBox.Items.AddRange(new object[] { "Left", "Right", "Center" });
			Pos1ComboBox.Location = new System.Drawing.Point(65, 34);
			Pos1ComboBox.Margin = new System.Windows.Forms.Padding(4, 5, 5, 3);
			Pos1ComboBox.MaxDropDownItems = 2;
			Pos1ComboBox.Name = "Pos1ComboBox";
			Pos1ComboBox.Size = new System.Drawing.Size(100, 23);
			Pos1ComboBox.TabIndex = 61;
			// 
			// Pos2ComboBox
			// 
			Pos2ComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			Pos2ComboBox.FormattingEnabled = true;
			Pos2ComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			Pos2ComboBox.Items.AddRange(new object[] { "Top", "Bottom", "Center" });
			Pos2ComboBox.Location = new System.Drawing.Point(180, 34);
			Pos2ComboBox.Margin = new System.Windows.Forms.Padding(10, 5, 10, 3);
			Pos2ComboBox.MaxDropDownItems = 2;
			Pos2ComboBox.Name = "Pos2ComboBox";
			Pos2ComboBox.Size = new System.Drawing.Size(100, 23);
			Pos2ComboBox.TabIndex = 62;
			// 
			// Pos3ComboBox
			// 
			Pos3ComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			Pos3ComboBox.FormattingEnabled = true;
			Pos3ComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			Pos3ComboBox.Items.AddRange(new object[] { "Inside", "Outside" });
			Pos3ComboBox.Location = new System.Drawing.Point(295, 34);
			Pos3ComboBox.Margin = new System.Windows.Forms.Padding(5, 5, 4, 3);
			Pos3ComboBox.MaxDropDownItems = 2;
			Pos3ComboBox.Name = "Pos3ComboBox";
			Pos3ComboBox.Size = new System.Drawing.Size(100, 23);
			Pos3ComboBox.TabIndex = 63;
			// 
			// fontLabel
			// 
			fontLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			fontLabel.AutoSize = true;
			fontLabel.Location = new System.Drawing.Point(3, 132);
			fontLabel.Name = "fontLabel";
			fontLabel.Size = new System.Drawing.Size(34, 15);
			fontLabel.TabIndex = 68;
			fontLabel.Text = "Font:";
			// 
			// gpltFontLabel
			// 
			gpltFontLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			gpltFontLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			gpltFontLabel.Location = new System.Drawing.Point(41, 122);
			gpltFontLabel.Margin = new System.Windows.Forms.Padding(1, 3, 5, 0);
			gpltFontLabel.Name = "gpltFontLabel";
			gpltFontLabel.Size = new System.Drawing.Size(400, 38);
			gpltFontLabel.TabIndex = 47;
			gpltFontLabel.Text = "Diagram font";
			gpltFontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gpltFontButton
			// 
			gpltFontButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			gpltFontButton.Location = new System.Drawing.Point(451, 128);
			gpltFontButton.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
			gpltFontButton.Name = "gpltFontButton";
			gpltFontButton.Size = new System.Drawing.Size(47, 23);
			gpltFontButton.TabIndex = 64;
			gpltFontButton.Text = "...";
			gpltFontButton.UseVisualStyleBackColor = true;
			gpltFontButton.Click += gpltFontButton_Click;
			// 
			// subscriptRadioButton
			// 
			subscriptRadioButton.AutoSize = true;
			subscriptRadioButton.Location = new System.Drawing.Point(4, 163);
			subscriptRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			subscriptRadioButton.Name = "subscriptRadioButton";
			subscriptRadioButton.Size = new System.Drawing.Size(147, 19);
			subscriptRadioButton.TabIndex = 11;
			subscriptRadioButton.Text = "Subscript (\"enhanced\")";
			subscriptRadioButton.UseVisualStyleBackColor = true;
			// 
			// superscriptRadioButton
			// 
			superscriptRadioButton.AutoSize = true;
			superscriptRadioButton.Checked = true;
			gpltDiagrSettFLP.SetFlowBreak(superscriptRadioButton, true);
			superscriptRadioButton.Location = new System.Drawing.Point(159, 163);
			superscriptRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			superscriptRadioButton.Name = "superscriptRadioButton";
			superscriptRadioButton.Size = new System.Drawing.Size(171, 19);
			superscriptRadioButton.TabIndex = 49;
			superscriptRadioButton.TabStop = true;
			superscriptRadioButton.Text = "Superscript (\"noenhanced\")";
			superscriptRadioButton.UseVisualStyleBackColor = true;
			// 
			// showAxisDialogCheckBox
			// 
			showAxisDialogCheckBox.AutoSize = true;
			showAxisDialogCheckBox.Location = new System.Drawing.Point(4, 188);
			showAxisDialogCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			showAxisDialogCheckBox.Name = "showAxisDialogCheckBox";
			showAxisDialogCheckBox.Size = new System.Drawing.Size(395, 19);
			showAxisDialogCheckBox.TabIndex = 67;
			showAxisDialogCheckBox.Text = "Show dialog to set custom title and axis labels when exporting 1D files";
			showAxisDialogCheckBox.UseVisualStyleBackColor = true;
			// 
			// StylesheetGB
			// 
			StylesheetGB.Anchor = System.Windows.Forms.AnchorStyles.Left;
			StylesheetGB.Controls.Add(stylesheetFLP);
			StylesheetGB.Location = new System.Drawing.Point(3, 252);
			StylesheetGB.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
			StylesheetGB.Name = "StylesheetGB";
			StylesheetGB.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			StylesheetGB.Size = new System.Drawing.Size(522, 120);
			StylesheetGB.TabIndex = 61;
			StylesheetGB.TabStop = false;
			StylesheetGB.Text = "Stylesheet (contains general settings for Gnuplot file)";
			// 
			// stylesheetFLP
			// 
			stylesheetFLP.Controls.Add(styleContentRadioButton);
			stylesheetFLP.Controls.Add(styleLinkRadioButton);
			stylesheetFLP.Controls.Add(flowLayoutPanel1);
			stylesheetFLP.Controls.Add(StylesheetLabel2);
			stylesheetFLP.Dock = System.Windows.Forms.DockStyle.Fill;
			stylesheetFLP.Location = new System.Drawing.Point(4, 19);
			stylesheetFLP.Name = "stylesheetFLP";
			stylesheetFLP.Size = new System.Drawing.Size(514, 98);
			stylesheetFLP.TabIndex = 12;
			// 
			// styleContentRadioButton
			// 
			styleContentRadioButton.AutoSize = true;
			styleContentRadioButton.Checked = true;
			styleContentRadioButton.Location = new System.Drawing.Point(4, 4);
			styleContentRadioButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 3);
			styleContentRadioButton.Name = "styleContentRadioButton";
			styleContentRadioButton.Size = new System.Drawing.Size(230, 19);
			styleContentRadioButton.TabIndex = 9;
			styleContentRadioButton.TabStop = true;
			styleContentRadioButton.Text = "Write style settings to each gnuplot file";
			styleContentRadioButton.UseVisualStyleBackColor = true;
			// 
			// styleLinkRadioButton
			// 
			styleLinkRadioButton.AutoSize = true;
			stylesheetFLP.SetFlowBreak(styleLinkRadioButton, true);
			styleLinkRadioButton.Location = new System.Drawing.Point(242, 4);
			styleLinkRadioButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 3);
			styleLinkRadioButton.Name = "styleLinkRadioButton";
			styleLinkRadioButton.Size = new System.Drawing.Size(102, 19);
			styleLinkRadioButton.TabIndex = 10;
			styleLinkRadioButton.Text = "Insert link only";
			styleLinkRadioButton.UseVisualStyleBackColor = true;
			styleLinkRadioButton.CheckedChanged += styleLinkRadioButton_CheckedChanged;
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.Controls.Add(StylesheetLabel1);
			flowLayoutPanel1.Controls.Add(pathStylesTB);
			flowLayoutPanel1.Controls.Add(pathStylesButton);
			flowLayoutPanel1.Location = new System.Drawing.Point(3, 29);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new System.Drawing.Size(498, 23);
			flowLayoutPanel1.TabIndex = 12;
			// 
			// StylesheetLabel1
			// 
			StylesheetLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			StylesheetLabel1.AutoSize = true;
			StylesheetLabel1.Location = new System.Drawing.Point(3, 4);
			StylesheetLabel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			StylesheetLabel1.Name = "StylesheetLabel1";
			StylesheetLabel1.Size = new System.Drawing.Size(103, 15);
			StylesheetLabel1.TabIndex = 7;
			StylesheetLabel1.Text = "Path to stylesheet:";
			// 
			// pathStylesTB
			// 
			pathStylesTB.Anchor = System.Windows.Forms.AnchorStyles.Left;
			pathStylesTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			pathStylesTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pathStylesTB.Location = new System.Drawing.Point(111, 0);
			pathStylesTB.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			pathStylesTB.Name = "pathStylesTB";
			pathStylesTB.Size = new System.Drawing.Size(330, 23);
			pathStylesTB.TabIndex = 6;
			pathStylesTB.TextChanged += pathStylesTB_TextChanged;
			pathStylesTB.Leave += pathStylesTB_Leave;
			// 
			// pathStylesButton
			// 
			pathStylesButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			pathStylesButton.Location = new System.Drawing.Point(451, 0);
			pathStylesButton.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			pathStylesButton.Name = "pathStylesButton";
			pathStylesButton.Size = new System.Drawing.Size(47, 23);
			pathStylesButton.TabIndex = 8;
			pathStylesButton.Text = "...";
			pathStylesButton.UseVisualStyleBackColor = true;
			pathStylesButton.Click += pathStylesButton_Click;
			// 
			// StylesheetLabel2
			// 
			StylesheetLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			StylesheetLabel2.AutoSize = true;
			StylesheetLabel2.Location = new System.Drawing.Point(3, 59);
			StylesheetLabel2.Margin = new System.Windows.Forms.Padding(3, 4, 4, 3);
			StylesheetLabel2.Name = "StylesheetLabel2";
			StylesheetLabel2.Size = new System.Drawing.Size(488, 30);
			StylesheetLabel2.TabIndex = 11;
			StylesheetLabel2.Text = "If no path is specified, stylesheet will be saved in same folder as Gnuplot file and will not be overwritten if already existing.";
			// 
			// createStylesButton
			// 
			createStylesButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			createStylesButton.AutoSize = true;
			createStylesButton.Location = new System.Drawing.Point(193, 374);
			createStylesButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			createStylesButton.Name = "createStylesButton";
			createStylesButton.Size = new System.Drawing.Size(141, 27);
			createStylesButton.TabIndex = 60;
			createStylesButton.Text = "Create new stylesheet";
			createStylesButton.UseVisualStyleBackColor = true;
			createStylesButton.Click += createStylesButton_Click;
			// 
			// nn3ExeWinLabel
			// 
			nn3ExeWinLabel.AutoSize = true;
			nn3ExeWinLabel.Location = new System.Drawing.Point(4, 3);
			nn3ExeWinLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			nn3ExeWinLabel.Name = "nn3ExeWinLabel";
			nn3ExeWinLabel.Size = new System.Drawing.Size(213, 15);
			nn3ExeWinLabel.TabIndex = 11;
			nn3ExeWinLabel.Text = "pelrerel³ executable file for Windows:";
			// 
			// nn3ExeWinButton
			// 
			nn3ExeWinButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			nn3ExeWinButton.Location = new System.Drawing.Point(419, 6);
			nn3ExeWinButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			nn3ExeWinButton.Name = "nn3ExeWinButton";
			nn3ExeWinButton.Size = new System.Drawing.Size(47, 23);
			nn3ExeWinButton.TabIndex = 11;
			nn3ExeWinButton.Text = "...";
			nn3ExeWinButton.UseVisualStyleBackColor = true;
			// 
			// GnuplotOptions
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(GnuplotFLP);
			Name = "GnuplotOptions";
			Size = new System.Drawing.Size(526, 400);
			GnuplotFLP.ResumeLayout(false);
			GnuplotFLP.PerformLayout();
			GnuplotSettingsGroupBox.ResumeLayout(false);
			gpltDiagrSettFLP.ResumeLayout(false);
			gpltDiagrSettFLP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(gpltLineThickness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gpltBorderThickness)).EndInit();
			legendGB.ResumeLayout(false);
			flowLayoutPanel2.ResumeLayout(false);
			flowLayoutPanel2.PerformLayout();
			flowLayoutPanel3.ResumeLayout(false);
			flowLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(gpltKeyFontSize)).EndInit();
			StylesheetGB.ResumeLayout(false);
			stylesheetFLP.ResumeLayout(false);
			stylesheetFLP.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			ResumeLayout(false);

		}
        #endregion
    }
}
