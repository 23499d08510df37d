namespace evtalio
{
	/// <summary>
	/// Event handler for when a marker is moved
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void MarkerMovedEventHandler(object sender, MarkerMovedEventArgs e);
}
