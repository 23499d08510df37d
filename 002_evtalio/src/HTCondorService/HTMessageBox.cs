using System.Windows.Forms;

namespace evtalio.HTCondorService
{
    /// <summary>
    /// Shows the remote execution service's messages as Windows Forms message boxes.
    /// </summary>
    public class HTMessageBox : IMessageBox
    {
        public DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}
