using System;
using System.Drawing;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// A message window with a text that may grow while it is shown (textLabel), an OK button and a
    /// "Don't show this message again" box, which the caller reads after the window has closed.
    /// </summary>
    public class MessageForm : Form
    {
        public Label textLabel;
        public CheckBox DontShowCheckBox;
        public Button buttonOK;
        private Panel textPanel;
        private Panel bottomPanel;

        /// <param name="showDontShowCheckBox">whether the "Don't show this message again" box is shown</param>
        public MessageForm(string caption, string text, bool showDontShowCheckBox)
        {
            this.textLabel = new Label();
            this.DontShowCheckBox = new CheckBox();
            this.buttonOK = new Button();
            this.textPanel = new Panel();
            this.bottomPanel = new Panel();
            this.SuspendLayout();

            // sized from the wrapped text each time it changes (Mono's AutoSize leaves wrapped lines out);
            // the window grows with the text up to 500 pixels of it, then the text scrolls
            this.textLabel.MaximumSize = new Size(380, 0);
            this.textLabel.Location = new Point(12, 12);
            this.textLabel.TextChanged += (sender, e) =>
            {
                this.textLabel.Size = this.textLabel.GetPreferredSize(this.textLabel.MaximumSize);
                this.ClientSize = new Size(this.ClientSize.Width, Math.Max(this.ClientSize.Height, Math.Min(this.textLabel.Height + 24, 500) + this.bottomPanel.Height));
            };
            this.textLabel.Text = text;

            // the text scrolls when it is taller than the window
            this.textPanel.AutoScroll = true;
            this.textPanel.Dock = DockStyle.Fill;
            this.textPanel.Controls.Add(this.textLabel);

            this.DontShowCheckBox.AutoSize = true;
            this.DontShowCheckBox.Location = new Point(12, 12);
            this.DontShowCheckBox.Text = "Don't show this message again";
            this.DontShowCheckBox.Visible = showDontShowCheckBox;

            this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(317, 8);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.Text = "OK";

            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Size = new Size(404, 40); // before the button is anchored to its right side
            this.bottomPanel.Controls.Add(this.DontShowCheckBox);
            this.bottomPanel.Controls.Add(this.buttonOK);

            this.AcceptButton = this.buttonOK;
            this.ClientSize = new Size(404, Math.Min(this.textLabel.GetPreferredSize(this.textLabel.MaximumSize).Height + 24, 500) + this.bottomPanel.Height);
            this.Controls.Add(this.textPanel);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = caption;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
