using System;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// 1D twin of ExportGnuplotOptions: asks for graph title, key title and axis labels of a 1D
    /// gnuplot export. The values are read after ShowDialog returned OK.
    /// </summary>
    public class ExportGnuplotOptions1D : Form
    {
        private Label labelTitle;
        private Label labelKeyTitle;
        private Label labelXaxis;
        private Label labelYaxis;
        private TextBox title_textBox;
        private TextBox keyTitle_textBox;
        private TextBox Xaxis_textBox;
        private TextBox Yaxis_textBox;
        private Button buttonOK;
        private Button buttonCancel;

        public ExportGnuplotOptions1D()
        {
            InitializeComponent();
        }

        public string GraphTitle1D { get => title_textBox.Text; set => title_textBox.Text = value; }
        public string KeyTitle1D { get => keyTitle_textBox.Text; set => keyTitle_textBox.Text = value; }
        public string XaxisLabel1D { get => Xaxis_textBox.Text; set => Xaxis_textBox.Text = value; }
        public string YaxisLabel1D { get => Yaxis_textBox.Text; set => Yaxis_textBox.Text = value; }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelKeyTitle = new Label();
            this.labelXaxis = new Label();
            this.labelYaxis = new Label();
            this.title_textBox = new TextBox();
            this.keyTitle_textBox = new TextBox();
            this.Xaxis_textBox = new TextBox();
            this.Yaxis_textBox = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            Label[] labels = { labelTitle, labelKeyTitle, labelXaxis, labelYaxis };
            TextBox[] boxes = { title_textBox, keyTitle_textBox, Xaxis_textBox, Yaxis_textBox };
            string[] texts = { "title", "key title", "x axis label", "y axis label" };
            for (int i = 0; i < 4; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(13, 12 + 46 * i);
                labels[i].Text = texts[i];
                boxes[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                boxes[i].Location = new System.Drawing.Point(16, 28 + 46 * i);
                boxes[i].Size = new System.Drawing.Size(206, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(66, 202);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(147, 202);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(238, 237);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportGnuplotOptions1D";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Gnuplot Export Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
