using System;

namespace evtalio
{
	/// <summary>
	/// Position of the marker set in the graph: diagram coordinates and the indices of the
	/// nearest data point along the displayed x and y coordinates.
	/// </summary>
	public class MarkerMovedEventArgs : EventArgs
	{
		public double X { get; }
		public double Y { get; }
		public int XIndex { get; }
		public int YIndex { get; }

		public MarkerMovedEventArgs(double x, double y, int xIndex, int yIndex)
		{
			X = x;
			Y = y;
			XIndex = xIndex;
			YIndex = yIndex;
		}
	}
}
