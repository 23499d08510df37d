using System;

namespace evtalio
{
	/// <summary>
	/// Event handler if the count of rows changed.
	/// </summary>
	public delegate void RowCountChangedEventHandler();
	/// <summary>
	/// Event handler if the selected file changed.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void SelectedFileChangedEventHandler(object sender, EventArgs e);
	/// <summary>
	/// Event handler if the selected folder changed.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void SelectedFolderChangedEventHandler(object sender, EventArgs e);
	/// <summary>
	/// Event handler if the program switches to a graph.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void SwitchToGraphEventHandler(object sender, EventArgs e);
}
