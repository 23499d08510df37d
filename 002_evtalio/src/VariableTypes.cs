namespace evtalio
{
	/// <summary>
	/// input file variable types for pelrerel++ and pelrerel3
	/// </summary>
	internal enum VariableTypes
	{
		/// <summary>
		/// After none, members count up implicitly, so inserting one renumbers all later members.
		/// </summary>
		none = 0,
		teltetorGroup,
		teltetorString,
		teltetorInt,
		teltetorReal,
		teltetorChoice,
		teltetorIntvector,
		Option,
		nn3Group,
		nn3String,
		nn3Int,
		nn3Real,
		nn3Choice,
		Attribute,
		teltetorRealVector,
		nn3RealVector,
		nn3IntVector,
		teltetorIntVector,
	}
}
