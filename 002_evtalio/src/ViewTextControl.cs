using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace evtalio
{
    /// <summary>
    /// Text view of the output panel: shows the selected file as read-only text, with a message
    /// line above it for files that cannot be shown (binary files, read or graph errors).
    /// </summary>
    public class ViewTextControl : UserControl
    {
        private Label messageLabel;
        private TextBox textBox;

        public ViewTextControl()
        {
            messageLabel = new Label();
            textBox = new TextBox();
            SuspendLayout();
            messageLabel.Dock = DockStyle.Top;
            messageLabel.AutoSize = true;
            messageLabel.ForeColor = Color.DarkRed;
            messageLabel.Padding = new Padding(2);
            messageLabel.Visible = false;
            textBox.Dock = DockStyle.Fill;
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.BackColor = SystemColors.Window;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.MaxLength = 0;
            Controls.Add(textBox);
            Controls.Add(messageLabel);
            Name = "ViewTextControl";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Message shown above the text by the next UpdateText of an error or binary file.
        /// </summary>
        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        public Font TextFont
        {
            get { return textBox.Font; }
            set { textBox.Font = value; }
        }

        /// <summary>
        /// Shows the file as text. Binary files are not read; log files are scrolled to their end,
        /// where a running simulation writes.
        /// </summary>
        public void UpdateText(string file, TextFileType type)
        {
            messageLabel.Visible = (type == TextFileType.Error || type == TextFileType.Binary);
            if (type == TextFileType.Binary)
            {
                messageLabel.Text = "Binary file, cannot be shown as text: " + file;
                textBox.Text = "";
                return;
            }
            try
            {
                // The simulation may still be writing the file, so it is opened for shared access.
                using (StreamReader reader = new StreamReader(File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete), Encoding.Default))
                {
                    textBox.Text = reader.ReadToEnd().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                textBox.Text = "";
                messageLabel.Text = "Cannot read file '" + file + "': " + ex.Message;
                messageLabel.Visible = true;
                return;
            }
            textBox.SelectionStart = (type == TextFileType.LogFile) ? textBox.TextLength : 0;
            textBox.ScrollToCaret();
        }
    }
}
