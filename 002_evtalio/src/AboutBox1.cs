using System;
using System.Drawing;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label nameLabel;
        private Label versionLabel;
        private Button okButton;

        public AboutBox1()
        {
            this.SuspendLayout();
            this.nameLabel = new Label { Text = "evtalio", Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold), Location = new Point(12, 12), AutoSize = true };
            this.versionLabel = new Label { Text = "Version " + Application.ProductVersion, Location = new Point(14, 48), AutoSize = true };
            this.okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(197, 80), Size = new Size(75, 23) };
            this.Controls.AddRange(new Control[] { this.nameLabel, this.versionLabel, this.okButton });

            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(284, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About evtalio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
