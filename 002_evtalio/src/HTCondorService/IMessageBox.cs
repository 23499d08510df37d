using System.Windows.Forms;

namespace evtalio.HTCondorService
{
    /// <summary>
    /// Message box used by the remote execution service, so the service can be run without
    /// dialogs (e.g. in tests).
    /// </summary>
    public interface IMessageBox
    {
        /// <summary>
        /// Shows a message with an OK button.
        /// </summary>
        DialogResult Show(string text, string caption);

        /// <summary>
        /// Shows a message with the given buttons.
        /// </summary>
        DialogResult Show(string text, string caption, MessageBoxButtons buttons);
    }
}
