/*
 * Builds a fixed-size dialog in code that collects first name, last name, e-mail, licence key and
 * institute, plus a choice between online and offline activation. The constructor lays out one
 * label and text box per row through AddField, which moves a shared y offset down, so the radio
 * buttons, the button row and the client height all follow from the number of rows. Name, e-mail
 * and institute start from the Customer* settings, while the licence key always starts empty. When
 * the dialog closes with OK, the trimmed entries go back to those settings. The caller reads the
 * key and the activation choice through the getters and IsOnline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// Asks for the data the licence activator needs (name, e-mail, licence key, institute) and whether
    /// to activate online or offline. The entries are kept in the Customer* settings for the next time.
    /// </summary>
    public class UserLicenseInput : Form
    {
        private TextBox firstNameTextBox;
        private TextBox lastNameTextBox;
        private TextBox emailTextBox;
        private TextBox licenseKeyTextBox;
        private TextBox instituteTextBox;
        private RadioButton onlineRadioButton;
        private RadioButton offlineRadioButton;
        private Button buttonOK;
        private Button buttonCancel;

        public UserLicenseInput()
        {
            this.SuspendLayout();
            // Top of the next row. Each AddField adds 28, so after the five fields y = 12 + 5 * 28
            // = 152.
            int y = 12;
            this.firstNameTextBox = AddField("First name:", Properties.Settings.Default.CustomerFirstName, ref y);
            this.lastNameTextBox = AddField("Last name:", Properties.Settings.Default.CustomerLastName, ref y);
            this.emailTextBox = AddField("Personal email:", Properties.Settings.Default.CustomerEmail, ref y);
            // The key is never prefilled, and the closing handler does not store it, so it has to
            // be typed each time.
            this.licenseKeyTextBox = AddField("License key:", "", ref y);
            this.instituteTextBox = AddField("Institute:", Properties.Settings.Default.CustomerInstitut, ref y);

            // Both radio buttons are direct children of the form, so they form one exclusive
            // group. Online is checked by default.
            this.onlineRadioButton = new RadioButton { Text = "Online activation", Location = new Point(130, y), AutoSize = true, Checked = true };
            this.offlineRadioButton = new RadioButton { Text = "Offline activation (writes a fingerprint file)", Location = new Point(130, y + 24), AutoSize = true };
            this.Controls.Add(this.onlineRadioButton);
            this.Controls.Add(this.offlineRadioButton);
            // This leaves room for the two radio rows, which are 24 px apart. With five fields the
            // buttons end up at y = 212 and the client height at 212 + 35 = 247.
            y += 60;

            this.buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(236, y), Size = new Size(75, 23) };
            this.buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(317, y), Size = new Size(75, 23) };
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(404, y + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "pelrerel License Activation";
            this.FormClosing += UserLicenseInput_FormClosing;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Puts a label at x 12, 3 px lower than the text box at x 130, then moves y down by 28.
        /// Every row must pass the same variable so that the rows do not overlap.
        /// </summary>
        private TextBox AddField(string label, string text, ref int y)
        {
            this.Controls.Add(new Label { Text = label, Location = new Point(12, y + 3), AutoSize = true });
            TextBox textBox = new TextBox { Text = text, Location = new Point(130, y), Size = new Size(262, 20) };
            this.Controls.Add(textBox);
            y += 28;
            return textBox;
        }

        private void UserLicenseInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DialogResult is OK only when the OK button or Enter closed the form. Cancel, Escape
            // or the window's close box change no setting. This method only assigns the settings
            // and does not call Save.
            if (this.DialogResult == DialogResult.OK)
            {
                Properties.Settings.Default.CustomerFirstName = GetUserFirstName();
                Properties.Settings.Default.CustomerLastName = GetUserLastName();
                Properties.Settings.Default.CustomerEmail = GetUserEmail();
                Properties.Settings.Default.CustomerInstitut = GetInstitute();
            }
        }

        /// <summary>
        /// Online sends the data to the licence server; offline only writes the fingerprint file.
        /// </summary>
        public bool IsOnline
        {
            get { return this.onlineRadioButton.Checked; }
            // Both buttons are set, so a value assigned from code leaves exactly one of them
            // checked.
            set
            {
                this.onlineRadioButton.Checked = value;
                this.offlineRadioButton.Checked = !value;
            }
        }

        /// <summary>
        /// All getters trim, so input made only of whitespace comes back as an empty string.
        /// </summary>
        public string GetUserFirstName()
        {
            return this.firstNameTextBox.Text.Trim();
        }

        public string GetUserLastName()
        {
            return this.lastNameTextBox.Text.Trim();
        }

        public string GetUserEmail()
        {
            return this.emailTextBox.Text.Trim();
        }

        public string GetLicenseKey()
        {
            return this.licenseKeyTextBox.Text.Trim();
        }

        public string GetInstitute()
        {
            return this.instituteTextBox.Text.Trim();
        }
    }
}
