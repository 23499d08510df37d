namespace evtalio
{
	/// <summary>
	/// Number format.
	/// </summary>
	public enum NumberFormat
	{
		/// <summary>
		/// Float is zero, the default for an unset number format.
		/// </summary>
		Float,
		Double
	}
}
