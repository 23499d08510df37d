/*
 * Options page that edits the license file paths of three products. On construction,
 * LoadOrUpdateLicenseTab copies the stored paths from Properties.Settings into the text boxes and
 * colours each group box and validity label from the license versions held by mainFormRef. Apply
 * trims the paths, stores them, calls mainFormRef.CheckAllLicenses and redraws the tab. OK stores
 * them untrimmed and runs the check without redrawing. Editing a path marks it "not verified yet"
 * until the next Apply or the next time the page is built, and the "..." buttons pick a path
 * through one shared openLicFileDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Security.Cryptography;
using NLog;
using Medallion.Shell;
using evtalio.Options;

namespace evtalio
{
    public class LicenseOptions : PelrerelOptionsControl
    {
        #region Constructor
        /// <summary>
        /// Builds the controls first, because LoadOrUpdateLicenseTab writes to the text boxes and
        /// labels that InitializeComponent creates.
        /// </summary>
        public LicenseOptions()
        {
            InitializeComponent();
            // 7x15 is the font size the layout was drawn at. With Font scaling, every size and
            // position is multiplied by the ratio of the current font to this size.
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font; //scale design according to the system's font

            LoadOrUpdateLicenseTab();
        }

        /// <summary>
        /// Writes the settings only when the dialog closes with OK. Unlike ApplyUserOptions, it
        /// stores the text exactly as typed, without Trim, and does not redraw the tab afterwards.
        /// </summary>
        public override void SaveUserOptions(DialogResult returnValue)
        {
            if (returnValue==DialogResult.OK)
            {
                Properties.Settings.Default.LicenseFilenn3    = nn3LicTB.Text;
                Properties.Settings.Default.LicenseFilennp    = teltetorLicTB.Text;
                Properties.Settings.Default.LicenseFileNEGF   = nnNegfLicTB.Text;
                mainFormRef.CheckAllLicenses();
            }
        }

        //when clicking "Apply" we want to save and reload the license files but NOT close the options dialog
        public override void ApplyUserOptions()
        {
            applyUsed = true;  //remember that we were here

            // Trimming here means that a path surrounded by spaces is stored, and later shown
            // again, without them.
            Properties.Settings.Default.LicenseFilennp    = teltetorLicTB.Text.Trim();
            Properties.Settings.Default.LicenseFilenn3    = nn3LicTB.Text.Trim();
            Properties.Settings.Default.LicenseFileNEGF   = nnNegfLicTB.Text.Trim();
            mainFormRef.CheckAllLicenses();
            // Runs after CheckAllLicenses, so the colours and labels come from the LicVersion
            // values as they are after that check.
            LoadOrUpdateLicenseTab();
        }

        #region Apply and save options in the tabs
        /// <summary>
        /// Setting the three text boxes first fires their TextChanged handlers, which reset every
        /// group to Transparent and "not verified yet". The status code below then overwrites that
        /// reset, so this order must be kept. The three blocks are the same, except for how NEGF
        /// treats oldtxt.
        /// </summary>
        private void LoadOrUpdateLicenseTab()
        {
            nn3LicTB.Text = evtalio.Properties.Settings.Default.LicenseFilenn3;
            teltetorLicTB.Text = evtalio.Properties.Settings.Default.LicenseFilennp;
            nnNegfLicTB.Text = evtalio.Properties.Settings.Default.LicenseFileNEGF;

            // An empty path shows a blank label and no colour whatever LicVersionTELTETOR holds.
            // Text made only of spaces counts as non-empty here.
            if (teltetorLicTB.Text != "")
            {
                // LicenseFileTypeDisplay is indexed by the enum's integer value, so that array has
                // to list its display strings in the same order as LicenseFileType.
                labelValidityTELTETOR.Text = LicenseChecker.LicenseFileTypeDisplay[(int)mainFormRef.LicVersionTELTETOR];
                // There is no default case. An enum value not listed here leaves BackColor as it
                // was, which after the text reset above is Transparent.
                switch (mainFormRef.LicVersionTELTETOR)
                {
                    case LicenseFileType.none:
                        {
                            pelrerelppLicGB.BackColor = System.Drawing.Color.MistyRose;  // set color to MistyRose
                            } break;
                    case LicenseFileType.unverified:
                        {
                            pelrerelppLicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
                            } break;
                    case LicenseFileType.freeTest:
                    case LicenseFileType.evaluation:
                        {
                            pelrerelppLicGB.BackColor = System.Drawing.Color.PowderBlue;  // set color to PowderBlue
                            } break;
                    case LicenseFileType.oldtxt:
                    case LicenseFileType.standard:
                    case LicenseFileType.education:
                    case LicenseFileType.professional:
                        {
                            pelrerelppLicGB.BackColor = System.Drawing.Color.Honeydew;  // set color to Honeydew
                            } break;
                }
            }
            else
            {
                labelValidityTELTETOR.Text = "";
                pelrerelppLicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
            }

            // Same logic as the TELTETOR block, driven by LicVersionGALRALIA.
            if (nn3LicTB.Text != "")
            {
                labelValidityGALRALIA.Text = LicenseChecker.LicenseFileTypeDisplay[(int)mainFormRef.LicVersionGALRALIA];
                switch (mainFormRef.LicVersionGALRALIA)
                {
                    case LicenseFileType.none:
                        {
                            pelrerel3LicGB.BackColor = System.Drawing.Color.MistyRose;  // set color to MistyRose
                            } break;
                    case LicenseFileType.unverified:
                        {
                            pelrerel3LicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
                            } break;
                    case LicenseFileType.freeTest:
                    case LicenseFileType.evaluation:
                        {
                            pelrerel3LicGB.BackColor = System.Drawing.Color.PowderBlue;  // set color to PowderBlue
                            } break;
                    case LicenseFileType.oldtxt:
                    case LicenseFileType.standard:
                    case LicenseFileType.education:
                    case LicenseFileType.professional:
                        {
                            pelrerel3LicGB.BackColor = System.Drawing.Color.Honeydew;  // set color to Honeydew
                            } break;
                }
            }
            else
            {
                labelValidityGALRALIA.Text = "";
                pelrerel3LicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
            }

            // Same logic again, driven by LicVersionNEGF.
            if (nnNegfLicTB.Text != "")
            {
                labelValidityNegf.Text = LicenseChecker.LicenseFileTypeDisplay[(int)mainFormRef.LicVersionNEGF];
                switch (mainFormRef.LicVersionNEGF)
                {
                    case LicenseFileType.none:
                        {
                            pelrerelNegfLicGB.BackColor = System.Drawing.Color.MistyRose;  // set color to MistyRose
                            } break;
                    // For NEGF, oldtxt is shown like unverified (no colour), while the other two
                    // products show oldtxt in Honeydew.
                    case LicenseFileType.unverified:
                    case LicenseFileType.oldtxt:
                        {
                            pelrerelNegfLicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
                            } break;
                    case LicenseFileType.freeTest:
                    case LicenseFileType.evaluation:
                        {
                            pelrerelNegfLicGB.BackColor = System.Drawing.Color.PowderBlue;  // set color to PowderBlue
                            } break;
                    case LicenseFileType.standard:
                    case LicenseFileType.education:
                    case LicenseFileType.professional:
                        {
                            pelrerelNegfLicGB.BackColor = System.Drawing.Color.Honeydew;  // set color to Honeydew
                            } break;
                }
            }
            else
            {
                labelValidityNegf.Text = "";
                pelrerelNegfLicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
            }
        }

        #endregion Apply and save options in the tabs


        #endregion

        #region Controls' events

        #region License tab
        /// <summary>
        /// Opens the file dialog for the pelrerel++ license, starting at the current path when its
        /// folder exists.
        /// </summary>
        private void teltetorLicButton_Click(object sender, EventArgs e)
        {
            openLicFileDialog.Title = "Choose license file for pelrerel++ software";
            try
            {
                // With an empty or malformed path, GetDirectoryName may throw or return null. A
                // null directory makes Directory.Exists return false, and anything thrown is
                // caught below, so the dialog opens anyway.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(teltetorLicTB.Text)))
                {
                    openLicFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(teltetorLicTB.Text);
                    openLicFileDialog.FileName = System.IO.Path.GetFileName(teltetorLicTB.Text);
                }
                else
                { 
                    // Only FileName is cleared. InitialDirectory keeps its last value, and because
                    // the dialog is shared, this can be a folder chosen for another product.
                    openLicFileDialog.FileName = "";
                }
            }
            catch (Exception ex) 
            { optionsLogger.Error(ex, "Tried to call teltetorLicButton_Click but failed."); }

            // Cancelling leaves the path unchanged. Accepting replaces it, which fires TextChanged
            // and marks the entry as not verified.
            if (openLicFileDialog.ShowDialog() == DialogResult.OK)
                teltetorLicTB.Text = openLicFileDialog.FileName;            
        }

        /// <summary>
        /// Path picker for the pelrerel³ entry, writing into nn3LicTB.
        /// </summary>
        private void nn3LicButton_Click(object sender, EventArgs e)
        {
            openLicFileDialog.Title = "Choose license file for pelrerel³ software";
            try
            {
                // Same handling as the pelrerel++ button: start in the folder of the current path
                // if it exists.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(nn3LicTB.Text)))
                {
                    openLicFileDialog.InitialDirectory  = System.IO.Path.GetDirectoryName(nn3LicTB.Text);
                    openLicFileDialog.FileName          = System.IO.Path.GetFileName(nn3LicTB.Text);
                }
                else
                { 
                    openLicFileDialog.FileName = "";
                }
            }
            catch (Exception ex) 
            { optionsLogger.Error(ex, "Tried to call nn3LicButton_Click but failed."); }

            if (openLicFileDialog.ShowDialog() == DialogResult.OK)
                nn3LicTB.Text = openLicFileDialog.FileName;            
        }

        /// <summary>
        /// Path picker for the pelrerel.NEGF entry, writing into nnNegfLicTB.
        /// </summary>
        private void nnNegfLicButton_Click(object sender, EventArgs e)
        {
            openLicFileDialog.Title = "Choose license file for pelrerel.NEGF software";
            try
            {
                // Same handling as the pelrerel++ button: start in the folder of the current path
                // if it exists.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(nnNegfLicTB.Text)))
                {
                    openLicFileDialog.InitialDirectory  = System.IO.Path.GetDirectoryName(nnNegfLicTB.Text);
                    openLicFileDialog.FileName          = System.IO.Path.GetFileName(nnNegfLicTB.Text);
                }
                else
                { 
                    openLicFileDialog.FileName = "";
                }
            }
            catch (Exception ex) 
            { optionsLogger.Error(ex, "Tried to call nnNegfLicButton_Click but failed."); }

            if (openLicFileDialog.ShowDialog() == DialogResult.OK)
                nnNegfLicTB.Text = openLicFileDialog.FileName;
        }

        /// <summary>
        /// Any change to the path, whether typed, picked or set by LoadOrUpdateLicenseTab, clears
        /// the colour and label, because the shown status belonged to the previous path.
        /// </summary>
        private void teltetorLicTB_TextChanged(object sender, EventArgs e)
        {
            pelrerelppLicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
            labelValidityTELTETOR.Text = "not verified yet";
        }

        /// <summary>
        /// Same reset for the pelrerel³ group.
        /// </summary>
        private void nn3LicTB_TextChanged(object sender, EventArgs e)
        {
            pelrerel3LicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
            labelValidityGALRALIA.Text = "not verified yet";
        }

        /// <summary>
        /// Same reset for the pelrerel.NEGF group.
        /// </summary>
        private void nnNegfLicTB_TextChanged(object sender, EventArgs e)
        {
            pelrerelNegfLicGB.BackColor = System.Drawing.Color.Transparent;  // set color to control
            labelValidityNegf.Text = "not verified yet";
        }
        #endregion License tab

        #endregion Controls' events

        #region Component Designer generated code

        /// <summary>
        /// Stays null unless designer components are added to it. Dispose checks for that before
        /// using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees the designer container only on an explicit dispose, not when called from a
        /// finalizer, and then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one top-down, scrolling flow panel holding three identical group boxes and a help
        /// label. Each group nests a caption, a row with the path box and a "..." button, and a
        /// right-docked validity label. It also wires every path box's TextChanged and every
        /// button's Click to the handlers above. Layout is suspended while the controls are added
        /// and resumed at the end, so positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.LicenseFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.pelrerelppLicGB = new System.Windows.Forms.GroupBox();
            this.pelrerelppFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.teltetorLicLabel = new System.Windows.Forms.Label();
            this.teltetorLicFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.teltetorLicTB = new System.Windows.Forms.TextBox();
            this.teltetorLicButton = new System.Windows.Forms.Button();
            this.labelValidityTELTETOR = new System.Windows.Forms.Label();
            this.pelrerel3LicGB = new System.Windows.Forms.GroupBox();
            this.pelrerel3FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nn3LicLabel = new System.Windows.Forms.Label();
            this.nn3LicFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nn3LicTB = new System.Windows.Forms.TextBox();
            this.nn3LicButton = new System.Windows.Forms.Button();
            this.labelValidityGALRALIA = new System.Windows.Forms.Label();
            this.pelrerelNegfLicGB = new System.Windows.Forms.GroupBox();
            this.pelrerelNegfFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnNegfLicLabel = new System.Windows.Forms.Label();
            this.nnNegfLicFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.nnNegfLicTB = new System.Windows.Forms.TextBox();
            this.nnNegfLicButton = new System.Windows.Forms.Button();
            this.labelValidityNegf = new System.Windows.Forms.Label();
            this.licActivationHelpLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinLabel = new System.Windows.Forms.Label();
            this.nn3ExeWinButton = new System.Windows.Forms.Button();
            this.LicenseFLP.SuspendLayout();
            this.pelrerelppLicGB.SuspendLayout();
            this.pelrerelppFLP.SuspendLayout();
            this.teltetorLicFLP.SuspendLayout();
            this.pelrerel3LicGB.SuspendLayout();
            this.pelrerel3FLP.SuspendLayout();
            this.nn3LicFLP.SuspendLayout();
            this.pelrerelNegfLicGB.SuspendLayout();
            this.pelrerelNegfFLP.SuspendLayout();
            this.nnNegfLicFLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // LicenseFLP
            // 
            this.LicenseFLP.AutoScroll = true;
            this.LicenseFLP.Controls.Add(this.pelrerelppLicGB);
            this.LicenseFLP.Controls.Add(this.pelrerel3LicGB);
            this.LicenseFLP.Controls.Add(this.pelrerelNegfLicGB);
            this.LicenseFLP.Controls.Add(this.licActivationHelpLabel);
            this.LicenseFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LicenseFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.LicenseFLP.Location = new System.Drawing.Point(0, 0);
            this.LicenseFLP.Name = "LicenseFLP";
            this.LicenseFLP.Padding = new System.Windows.Forms.Padding(3);
            this.LicenseFLP.Size = new System.Drawing.Size(526, 400);
            this.LicenseFLP.TabIndex = 0;
            this.LicenseFLP.WrapContents = false;
            // 
            // pelrerelppLicGB
            // 
            this.pelrerelppLicGB.Controls.Add(this.pelrerelppFLP);
            this.pelrerelppLicGB.Location = new System.Drawing.Point(3, 8);
            this.pelrerelppLicGB.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pelrerelppLicGB.Name = "pelrerelppLicGB";
            this.pelrerelppLicGB.Size = new System.Drawing.Size(522, 110);
            this.pelrerelppLicGB.TabIndex = 16;
            this.pelrerelppLicGB.TabStop = false;
            this.pelrerelppLicGB.Text = "pelrerel++ and pelrerel.MSB license";
            // 
            // pelrerelppFLP
            // 
            this.pelrerelppFLP.Controls.Add(this.teltetorLicLabel);
            this.pelrerelppFLP.Controls.Add(this.teltetorLicFLP);
            this.pelrerelppFLP.Controls.Add(this.labelValidityTELTETOR);
            this.pelrerelppFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerelppFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerelppFLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerelppFLP.Name = "pelrerelppFLP";
            this.pelrerelppFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelppFLP.Size = new System.Drawing.Size(516, 88);
            this.pelrerelppFLP.TabIndex = 16;
            // 
            // teltetorLicLabel
            // 
            this.teltetorLicLabel.AutoSize = true;
            this.teltetorLicLabel.Location = new System.Drawing.Point(5, 3);
            this.teltetorLicLabel.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.teltetorLicLabel.Name = "teltetorLicLabel";
            this.teltetorLicLabel.Size = new System.Drawing.Size(106, 15);
            this.teltetorLicLabel.TabIndex = 17;
            this.teltetorLicLabel.Text = "Path to license file:";
            // 
            // teltetorLicFLP
            // 
            this.teltetorLicFLP.Controls.Add(this.teltetorLicTB);
            this.teltetorLicFLP.Controls.Add(this.teltetorLicButton);
            this.teltetorLicFLP.Location = new System.Drawing.Point(3, 21);
            this.teltetorLicFLP.Name = "teltetorLicFLP";
            this.teltetorLicFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.teltetorLicFLP.Size = new System.Drawing.Size(502, 36);
            this.teltetorLicFLP.TabIndex = 14;
            // 
            // teltetorLicTB
            // 
            this.teltetorLicTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teltetorLicTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.teltetorLicTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.teltetorLicTB.Location = new System.Drawing.Point(4, 6);
            this.teltetorLicTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.teltetorLicTB.Name = "teltetorLicTB";
            this.teltetorLicTB.Size = new System.Drawing.Size(426, 23);
            this.teltetorLicTB.TabIndex = 10;
            this.teltetorLicTB.TextChanged += new System.EventHandler(this.teltetorLicTB_TextChanged);
            // 
            // teltetorLicButton
            // 
            this.teltetorLicButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teltetorLicButton.Location = new System.Drawing.Point(438, 6);
            this.teltetorLicButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.teltetorLicButton.Name = "teltetorLicButton";
            this.teltetorLicButton.Size = new System.Drawing.Size(47, 23);
            this.teltetorLicButton.TabIndex = 11;
            this.teltetorLicButton.Text = "...";
            this.teltetorLicButton.UseVisualStyleBackColor = true;
            this.teltetorLicButton.Click += new System.EventHandler(this.teltetorLicButton_Click);
            // 
            // labelValidityTELTETOR
            // 
            this.labelValidityTELTETOR.AutoSize = true;
            this.labelValidityTELTETOR.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelValidityTELTETOR.Location = new System.Drawing.Point(418, 60);
            this.labelValidityTELTETOR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelValidityTELTETOR.Name = "labelValidityTELTETOR";
            this.labelValidityTELTETOR.Size = new System.Drawing.Size(86, 15);
            this.labelValidityTELTETOR.TabIndex = 11;
            this.labelValidityTELTETOR.Text = "not verified yet";
            // 
            // pelrerel3LicGB
            // 
            this.pelrerel3LicGB.Controls.Add(this.pelrerel3FLP);
            this.pelrerel3LicGB.Location = new System.Drawing.Point(3, 128);
            this.pelrerel3LicGB.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pelrerel3LicGB.Name = "pelrerel3LicGB";
            this.pelrerel3LicGB.Size = new System.Drawing.Size(522, 110);
            this.pelrerel3LicGB.TabIndex = 17;
            this.pelrerel3LicGB.TabStop = false;
            this.pelrerel3LicGB.Text = "pelrerel³ license";
            // 
            // pelrerel3FLP
            // 
            this.pelrerel3FLP.Controls.Add(this.nn3LicLabel);
            this.pelrerel3FLP.Controls.Add(this.nn3LicFLP);
            this.pelrerel3FLP.Controls.Add(this.labelValidityGALRALIA);
            this.pelrerel3FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerel3FLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerel3FLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerel3FLP.Name = "pelrerel3FLP";
            this.pelrerel3FLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerel3FLP.Size = new System.Drawing.Size(516, 88);
            this.pelrerel3FLP.TabIndex = 16;
            // 
            // nn3LicLabel
            // 
            this.nn3LicLabel.AutoSize = true;
            this.nn3LicLabel.Location = new System.Drawing.Point(5, 3);
            this.nn3LicLabel.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.nn3LicLabel.Name = "nn3LicLabel";
            this.nn3LicLabel.Size = new System.Drawing.Size(106, 15);
            this.nn3LicLabel.TabIndex = 17;
            this.nn3LicLabel.Text = "Path to license file:";
            // 
            // nn3LicFLP
            // 
            this.nn3LicFLP.Controls.Add(this.nn3LicTB);
            this.nn3LicFLP.Controls.Add(this.nn3LicButton);
            this.nn3LicFLP.Location = new System.Drawing.Point(3, 21);
            this.nn3LicFLP.Name = "nn3LicFLP";
            this.nn3LicFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.nn3LicFLP.Size = new System.Drawing.Size(502, 36);
            this.nn3LicFLP.TabIndex = 14;
            // 
            // nn3LicTB
            // 
            this.nn3LicTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3LicTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nn3LicTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nn3LicTB.Location = new System.Drawing.Point(4, 6);
            this.nn3LicTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3LicTB.Name = "nn3LicTB";
            this.nn3LicTB.Size = new System.Drawing.Size(426, 23);
            this.nn3LicTB.TabIndex = 10;
            this.nn3LicTB.TextChanged += new System.EventHandler(this.nn3LicTB_TextChanged);
            // 
            // nn3LicButton
            // 
            this.nn3LicButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3LicButton.Location = new System.Drawing.Point(438, 6);
            this.nn3LicButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3LicButton.Name = "nn3LicButton";
            this.nn3LicButton.Size = new System.Drawing.Size(47, 23);
            this.nn3LicButton.TabIndex = 11;
            this.nn3LicButton.Text = "...";
            this.nn3LicButton.UseVisualStyleBackColor = true;
            this.nn3LicButton.Click += new System.EventHandler(this.nn3LicButton_Click);
            // 
            // labelValidityGALRALIA
            // 
            this.labelValidityGALRALIA.AutoSize = true;
            this.labelValidityGALRALIA.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelValidityGALRALIA.Location = new System.Drawing.Point(418, 60);
            this.labelValidityGALRALIA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelValidityGALRALIA.Name = "labelValidityGALRALIA";
            this.labelValidityGALRALIA.Size = new System.Drawing.Size(86, 15);
            this.labelValidityGALRALIA.TabIndex = 11;
            this.labelValidityGALRALIA.Text = "not verified yet";
            // 
            // pelrerelNegfLicGB
            // 
            this.pelrerelNegfLicGB.Controls.Add(this.pelrerelNegfFLP);
            this.pelrerelNegfLicGB.Location = new System.Drawing.Point(3, 248);
            this.pelrerelNegfLicGB.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pelrerelNegfLicGB.Name = "pelrerelNegfLicGB";
            this.pelrerelNegfLicGB.Size = new System.Drawing.Size(522, 110);
            this.pelrerelNegfLicGB.TabIndex = 18;
            this.pelrerelNegfLicGB.TabStop = false;
            this.pelrerelNegfLicGB.Text = "pelrerel.NEGF license";
            // 
            // pelrerelNegfFLP
            // 
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfLicLabel);
            this.pelrerelNegfFLP.Controls.Add(this.nnNegfLicFLP);
            this.pelrerelNegfFLP.Controls.Add(this.labelValidityNegf);
            this.pelrerelNegfFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelrerelNegfFLP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pelrerelNegfFLP.Location = new System.Drawing.Point(3, 19);
            this.pelrerelNegfFLP.Name = "pelrerelNegfFLP";
            this.pelrerelNegfFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pelrerelNegfFLP.Size = new System.Drawing.Size(516, 88);
            this.pelrerelNegfFLP.TabIndex = 16;
            // 
            // nnNegfLicLabel
            // 
            this.nnNegfLicLabel.AutoSize = true;
            this.nnNegfLicLabel.Location = new System.Drawing.Point(5, 3);
            this.nnNegfLicLabel.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.nnNegfLicLabel.Name = "nnNegfLicLabel";
            this.nnNegfLicLabel.Size = new System.Drawing.Size(106, 15);
            this.nnNegfLicLabel.TabIndex = 16;
            this.nnNegfLicLabel.Text = "Path to license file:";
            // 
            // nnNegfLicFLP
            // 
            this.nnNegfLicFLP.Controls.Add(this.nnNegfLicTB);
            this.nnNegfLicFLP.Controls.Add(this.nnNegfLicButton);
            this.nnNegfLicFLP.Location = new System.Drawing.Point(3, 21);
            this.nnNegfLicFLP.Name = "nnNegfLicFLP";
            this.nnNegfLicFLP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.nnNegfLicFLP.Size = new System.Drawing.Size(502, 36);
            this.nnNegfLicFLP.TabIndex = 14;
            // 
            // nnNegfLicTB
            // 
            this.nnNegfLicTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfLicTB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.nnNegfLicTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nnNegfLicTB.Location = new System.Drawing.Point(4, 6);
            this.nnNegfLicTB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfLicTB.Name = "nnNegfLicTB";
            this.nnNegfLicTB.Size = new System.Drawing.Size(426, 23);
            this.nnNegfLicTB.TabIndex = 10;
            this.nnNegfLicTB.TextChanged += new System.EventHandler(this.nnNegfLicTB_TextChanged);
            // 
            // nnNegfLicButton
            // 
            this.nnNegfLicButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nnNegfLicButton.Location = new System.Drawing.Point(438, 6);
            this.nnNegfLicButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nnNegfLicButton.Name = "nnNegfLicButton";
            this.nnNegfLicButton.Size = new System.Drawing.Size(47, 23);
            this.nnNegfLicButton.TabIndex = 11;
            this.nnNegfLicButton.Text = "...";
            this.nnNegfLicButton.UseVisualStyleBackColor = true;
            this.nnNegfLicButton.Click += new System.EventHandler(this.nnNegfLicButton_Click);
            // 
            // labelValidityNegf
            // 
            this.labelValidityNegf.AutoSize = true;
            this.labelValidityNegf.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelValidityNegf.Location = new System.Drawing.Point(419, 60);
            this.labelValidityNegf.Name = "labelValidityNegf";
            this.labelValidityNegf.Size = new System.Drawing.Size(86, 15);
            this.labelValidityNegf.TabIndex = 15;
            this.labelValidityNegf.Text = "not verified yet";
            // 
            // licActivationHelpLabel
            // 
            this.licActivationHelpLabel.AutoSize = true;
            this.licActivationHelpLabel.Location = new System.Drawing.Point(11, 368);
            this.licActivationHelpLabel.Margin = new System.Windows.Forms.Padding(8, 5, 3, 0);
            this.licActivationHelpLabel.Name = "licActivationHelpLabel";
            this.licActivationHelpLabel.Size = new System.Drawing.Size(490, 15);
            this.licActivationHelpLabel.TabIndex = 19;
            this.licActivationHelpLabel.Text = "No license file, but a license key? Activate your license now via \"Tools\" → \"Activate License\".";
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
            this.nn3ExeWinButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nn3ExeWinButton.Location = new System.Drawing.Point(419, 6);
            this.nn3ExeWinButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nn3ExeWinButton.Name = "nn3ExeWinButton";
            this.nn3ExeWinButton.Size = new System.Drawing.Size(47, 23);
            this.nn3ExeWinButton.TabIndex = 11;
            this.nn3ExeWinButton.Text = "...";
            this.nn3ExeWinButton.UseVisualStyleBackColor = true;
            // 
            // LicenseOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LicenseFLP);
            this.Name = "LicenseOptions";
            this.Size = new System.Drawing.Size(526, 400);
            this.LicenseFLP.ResumeLayout(false);
            this.LicenseFLP.PerformLayout();
            this.pelrerelppLicGB.ResumeLayout(false);
            this.pelrerelppFLP.ResumeLayout(false);
            this.pelrerelppFLP.PerformLayout();
            this.teltetorLicFLP.ResumeLayout(false);
            this.teltetorLicFLP.PerformLayout();
            this.pelrerel3LicGB.ResumeLayout(false);
            this.pelrerel3FLP.ResumeLayout(false);
            this.pelrerel3FLP.PerformLayout();
            this.nn3LicFLP.ResumeLayout(false);
            this.nn3LicFLP.PerformLayout();
            this.pelrerelNegfLicGB.ResumeLayout(false);
            this.pelrerelNegfFLP.ResumeLayout(false);
            this.pelrerelNegfFLP.PerformLayout();
            this.nnNegfLicFLP.ResumeLayout(false);
            this.nnNegfLicFLP.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Each of the three license groups uses a GroupBox (its BackColor shows the status), a
        /// TextBox with the path, a "..." Button, a validity Label and two flow panels for layout.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel LicenseFLP;
        private System.Windows.Forms.GroupBox pelrerelppLicGB;
        private System.Windows.Forms.Label labelValidityTELTETOR;
        private System.Windows.Forms.FlowLayoutPanel teltetorLicFLP;
        private System.Windows.Forms.TextBox teltetorLicTB;
        private System.Windows.Forms.Button teltetorLicButton;
        private System.Windows.Forms.FlowLayoutPanel pelrerelppFLP;
        private System.Windows.Forms.GroupBox pelrerel3LicGB;
        private System.Windows.Forms.FlowLayoutPanel pelrerel3FLP;
        private System.Windows.Forms.Label nn3ExeWinLabel;
        private System.Windows.Forms.FlowLayoutPanel nn3LicFLP;
        private System.Windows.Forms.Button nn3ExeWinButton;
        private System.Windows.Forms.GroupBox pelrerelNegfLicGB;
        private System.Windows.Forms.FlowLayoutPanel pelrerelNegfFLP;
        private System.Windows.Forms.FlowLayoutPanel nnNegfLicFLP;
        private System.Windows.Forms.TextBox nnNegfLicTB;
        private System.Windows.Forms.Button nnNegfLicButton;
        private System.Windows.Forms.Label labelValidityGALRALIA;
        private System.Windows.Forms.TextBox nn3LicTB;
        private System.Windows.Forms.Button nn3LicButton;
        private System.Windows.Forms.Label labelValidityNegf;
        private System.Windows.Forms.Label nnNegfLicLabel;
        private System.Windows.Forms.Label teltetorLicLabel;
        private System.Windows.Forms.Label nn3LicLabel;
        private System.Windows.Forms.Label licActivationHelpLabel;
    }
}
