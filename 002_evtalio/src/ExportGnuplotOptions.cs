/*
 * Shows a small dialog where the user picks one of four gnuplot surface styles and types an
 * optional title and axis labels. Nothing is read while the dialog is open. The FormClosed handler
 * copies the text boxes and checkbox into public fields and turns the checked radio button into a
 * gnuplot command string, so a caller must read those fields only after the form has closed.
 */
using System;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// Summary description for ExportGnuplotOptions.
    /// </summary>
    public class ExportGnuplotOptions : Form
    {
        /// <summary>
        /// These fields stay null or false until FormClosed runs.
        /// </summary>
        public string GraphTitle;
        public string XaxisLabel;
        public string YaxisLabel;
        public string ImageSizeRatio;
        public string GraphStyle;
        public bool RemSettings;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private GroupBox groupBoxGraphStyle;
        private GroupBox groupBoxGraphLabels;
        private Label label4;
        private Label label3;
        private TextBox Yaxis_textBox;
        private TextBox Xaxis_textBox;
        private TextBox title_textBox;
        private Label label2;
        private RadioButton GS_radioButton1;
        private RadioButton GS_radioButton2;
        private RadioButton GS_radioButton4;
        private RadioButton GS_radioButton3;
        private Label label1;
        private Button buttonGnpltExportOK;
        private CheckBox Remember_Checkbox;
        public ExportGnuplotOptions()
        {
            InitializeComponent();
            // Inputs are cleared after designer setup, and colored mesh is preselected so one
            // style is always chosen.
            title_textBox.Text = "";
            Xaxis_textBox.Text = "";
            Yaxis_textBox.Text = "";
            Remember_Checkbox.Checked = false;
            GS_radioButton4.Checked = true;
        }
        /// <summary>
        /// Runs on every close, by OK or by the window's close box, so the fields are always filled
        /// and only DialogResult tells the two apart.
        /// </summary>
        public void ExportGnuplotOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            GraphTitle = title_textBox.Text;
            XaxisLabel = Xaxis_textBox.Text;
            YaxisLabel = Yaxis_textBox.Text;
            RemSettings = Remember_Checkbox.Checked;
            if (GS_radioButton1.Checked)
            {
                // Each style plots columns 1:2:3 of the $map1 datablock, and the embedded newline
                // separates a setup command from the splot.
                GraphStyle = "set view map \n splot " + @"'$map1'" + " using 1:2:3 with pm3d";
            }
            else if (GS_radioButton2.Checked)
            {
                GraphStyle = "splot " + @"'$map1'" + " using 1:2:3 with pm3d";
            }
            else if (GS_radioButton3.Checked)
            {
                GraphStyle = "splot " + @"'$map1'" + " using 1:2:3 with lines";
            }
            else
            {
                // Reached for colored mesh and also when no button is checked.
                GraphStyle = "set pm3d \n splot " + @"'$map1'" + " using 1:2:3 with lines";
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so ShowDialog returns OK after this close.
        /// </summary>
        private void buttonGnpltExportOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportGnuplotOptions));
            this.groupBoxGraphStyle = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GS_radioButton4 = new System.Windows.Forms.RadioButton();
            this.GS_radioButton2 = new System.Windows.Forms.RadioButton();
            this.GS_radioButton3 = new System.Windows.Forms.RadioButton();
            this.GS_radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBoxGraphLabels = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Yaxis_textBox = new System.Windows.Forms.TextBox();
            this.Xaxis_textBox = new System.Windows.Forms.TextBox();
            this.title_textBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonGnpltExportOK = new System.Windows.Forms.Button();
            this.Remember_Checkbox = new System.Windows.Forms.CheckBox();
            this.groupBoxGraphStyle.SuspendLayout();
            this.groupBoxGraphLabels.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxGraphStyle
            //
            this.groupBoxGraphStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGraphStyle.Controls.Add(this.label1);
            this.groupBoxGraphStyle.Controls.Add(this.GS_radioButton4);
            this.groupBoxGraphStyle.Controls.Add(this.GS_radioButton2);
            this.groupBoxGraphStyle.Controls.Add(this.GS_radioButton3);
            this.groupBoxGraphStyle.Controls.Add(this.GS_radioButton1);
            this.groupBoxGraphStyle.Location = new System.Drawing.Point(9, 9);
            this.groupBoxGraphStyle.Name = "groupBoxGraphStyle";
            this.groupBoxGraphStyle.Size = new System.Drawing.Size(220, 123);
            this.groupBoxGraphStyle.TabIndex = 38;
            this.groupBoxGraphStyle.TabStop = false;
            this.groupBoxGraphStyle.Text = "2D graph style";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Surface plot:";
            //
            // GS_radioButton4
            //
            this.GS_radioButton4.AutoSize = true;
            this.GS_radioButton4.Location = new System.Drawing.Point(17, 32);
            this.GS_radioButton4.Name = "GS_radioButton4";
            this.GS_radioButton4.Size = new System.Drawing.Size(88, 17);
            this.GS_radioButton4.TabIndex = 10;
            this.GS_radioButton4.TabStop = true;
            this.GS_radioButton4.Text = "colored mesh";
            this.GS_radioButton4.UseVisualStyleBackColor = true;
            //
            // GS_radioButton2
            //
            this.GS_radioButton2.AutoSize = true;
            this.GS_radioButton2.Location = new System.Drawing.Point(17, 55);
            this.GS_radioButton2.Name = "GS_radioButton2";
            this.GS_radioButton2.Size = new System.Drawing.Size(48, 17);
            this.GS_radioButton2.TabIndex = 8;
            this.GS_radioButton2.TabStop = true;
            this.GS_radioButton2.Text = "color";
            this.GS_radioButton2.UseVisualStyleBackColor = true;
            //
            // GS_radioButton3
            //
            this.GS_radioButton3.AutoSize = true;
            this.GS_radioButton3.Location = new System.Drawing.Point(17, 78);
            this.GS_radioButton3.Name = "GS_radioButton3";
            this.GS_radioButton3.Size = new System.Drawing.Size(50, 17);
            this.GS_radioButton3.TabIndex = 9;
            this.GS_radioButton3.TabStop = true;
            this.GS_radioButton3.Text = "mesh";
            this.GS_radioButton3.UseVisualStyleBackColor = true;
            //
            // GS_radioButton1
            //
            this.GS_radioButton1.AutoSize = true;
            this.GS_radioButton1.Location = new System.Drawing.Point(17, 101);
            this.GS_radioButton1.Name = "GS_radioButton1";
            this.GS_radioButton1.Size = new System.Drawing.Size(94, 17);
            this.GS_radioButton1.TabIndex = 7;
            this.GS_radioButton1.TabStop = true;
            this.GS_radioButton1.Text = "color map (2D)";
            this.GS_radioButton1.UseVisualStyleBackColor = true;
            //
            // groupBoxGraphLabels
            //
            this.groupBoxGraphLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGraphLabels.Controls.Add(this.label4);
            this.groupBoxGraphLabels.Controls.Add(this.label3);
            this.groupBoxGraphLabels.Controls.Add(this.Yaxis_textBox);
            this.groupBoxGraphLabels.Controls.Add(this.Xaxis_textBox);
            this.groupBoxGraphLabels.Controls.Add(this.title_textBox);
            this.groupBoxGraphLabels.Controls.Add(this.label2);
            this.groupBoxGraphLabels.Location = new System.Drawing.Point(9, 138);
            this.groupBoxGraphLabels.Name = "groupBoxGraphLabels";
            this.groupBoxGraphLabels.Size = new System.Drawing.Size(220, 162);
            this.groupBoxGraphLabels.TabIndex = 38;
            this.groupBoxGraphLabels.TabStop = false;
            this.groupBoxGraphLabels.Text = "Optional";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "y axis label";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "x axis label";
            //
            // Yaxis_textBox
            //
            this.Yaxis_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Yaxis_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Yaxis_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.Yaxis_textBox.Location = new System.Drawing.Point(16, 130);
            this.Yaxis_textBox.Name = "Yaxis_textBox";
            this.Yaxis_textBox.Size = new System.Drawing.Size(193, 20);
            this.Yaxis_textBox.TabIndex = 8;
            //
            // Xaxis_textBox
            //
            this.Xaxis_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Xaxis_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Xaxis_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.Xaxis_textBox.Location = new System.Drawing.Point(16, 81);
            this.Xaxis_textBox.Name = "Xaxis_textBox";
            this.Xaxis_textBox.Size = new System.Drawing.Size(193, 20);
            this.Xaxis_textBox.TabIndex = 7;
            //
            // title_textBox
            //
            this.title_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.title_textBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.title_textBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.title_textBox.Location = new System.Drawing.Point(16, 32);
            this.title_textBox.Name = "title_textBox";
            this.title_textBox.Size = new System.Drawing.Size(193, 20);
            this.title_textBox.TabIndex = 6;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "title";
            //
            // buttonGnpltExportOK
            //
            this.buttonGnpltExportOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonGnpltExportOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonGnpltExportOK.Location = new System.Drawing.Point(154, 305);
            this.buttonGnpltExportOK.Name = "buttonGnpltExportOK";
            this.buttonGnpltExportOK.Size = new System.Drawing.Size(75, 23);
            this.buttonGnpltExportOK.TabIndex = 39;
            this.buttonGnpltExportOK.Text = "OK";
            this.buttonGnpltExportOK.UseVisualStyleBackColor = true;
            this.buttonGnpltExportOK.Click += new System.EventHandler(this.buttonGnpltExportOK_Click);
            //
            // Remember_Checkbox
            //
            this.Remember_Checkbox.AutoSize = true;
            this.Remember_Checkbox.Location = new System.Drawing.Point(9, 305);
            this.Remember_Checkbox.Name = "Remember_Checkbox";
            this.Remember_Checkbox.Size = new System.Drawing.Size(111, 17);
            this.Remember_Checkbox.TabIndex = 40;
            this.Remember_Checkbox.Text = "remember settings";
            this.Remember_Checkbox.UseVisualStyleBackColor = true;
            //
            // ExportGnuplotOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(238, 337);
            this.Controls.Add(this.Remember_Checkbox);
            this.Controls.Add(this.buttonGnpltExportOK);
            this.Controls.Add(this.groupBoxGraphLabels);
            this.Controls.Add(this.groupBoxGraphStyle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportGnuplotOptions";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gnuplot Export Options";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportGnuplotOptions_FormClosed);
            this.groupBoxGraphStyle.ResumeLayout(false);
            this.groupBoxGraphStyle.PerformLayout();
            this.groupBoxGraphLabels.ResumeLayout(false);
            this.groupBoxGraphLabels.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
