namespace evtalio
{
	/// <summary>
	/// Value type of input file parameter.
	/// </summary>
	public enum InputFileValueType
	{
		/// <summary>
		/// Implicit numbering makes String zero, the default for an unset field.
		/// </summary>
		String,
		Integer,
		Float
	}
}
