using System;
using System.Drawing;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// Asks which template to start a new input file from: the program (input file type), the crystal
    /// structure and the dimensionality. The caller reads the checked radio button of each group box; the
    /// button texts are part of the template file names (examples/Templates/new_input_zb_2D_galralia.in).
    /// </summary>
    public class UserCreateTemplateInput : Form
    {
        public GroupBox inputFileTypeGB;
        public GroupBox crystalStructureGB;
        public GroupBox dimensionalityGP;
        private Button buttonOK;
        private Button buttonCancel;

        public UserCreateTemplateInput()
        {
            this.SuspendLayout();
            this.inputFileTypeGB = AddGroup("Input file type", 12, new[] { "pelrerel++", "pelrerel³", "pelrerel.NEGF" });
            this.crystalStructureGB = AddGroup("Crystal structure", 152, new[] { "zincblende", "wurtzite" });
            this.dimensionalityGP = AddGroup("Dimensionality", 292, new[] { "1D", "2D", "3D" });

            this.buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(276, 130), Size = new Size(75, 23) };
            this.buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(357, 130), Size = new Size(75, 23) };
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(444, 165);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New input file from template";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // a group box with one radio button per text, the first one checked
        private GroupBox AddGroup(string title, int x, string[] texts)
        {
            GroupBox groupBox = new GroupBox { Text = title, Location = new Point(x, 12), Size = new Size(130, 110) };
            for (int i = 0; i < texts.Length; i++)
            {
                groupBox.Controls.Add(new RadioButton { Text = texts[i], Location = new Point(10, 22 + 26 * i), AutoSize = true, Checked = (i == 0) });
            }
            this.Controls.Add(groupBox);
            return groupBox;
        }
    }
}
