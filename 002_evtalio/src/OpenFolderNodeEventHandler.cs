using System.Windows.Forms;

namespace evtalio
{
	/// <summary>
	/// Event handler when a folder node is opened in file browser
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void OpenFolderNodeEventHandler(object sender, TreeViewEventArgs e);
}
