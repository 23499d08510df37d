namespace evtalio
{
	/// <summary>
	/// Current supported pelrerel input file types
	/// </summary>
	public enum InputFileType
	{
		/// <summary>
		/// Values are explicit, so they stay fixed if members are reordered; unknown is zero, the
		/// default.
		/// </summary>
		unknown = 0,
		galralia = 1,
		teltetor = 2,
		MSB = 3,
		MSBnnp = 4,
		MSBnnpNgf = 5,
		QCL = 6,
		NEGF = 7,
		NEGFngf = 8,
		custom = 9,
		nnkw = 10, // "keywords" pelrerel++ input file
		nn3db = 11, // pelrerel3 with database
		nnpdb = 12, // pelrerel++ with database
		MSBdb = 13, // pelrerel3 multi-step with database
		MSBdbNgf = 14, // pelrerel3 multi-step NEGF with database
		// Other names the code uses for the values above.
		Unknown = unknown,
		none = unknown,
		nn2 = teltetor, // text template in '$' syntax, read like teltetor
		xml = MSB, // XML template (Variables/Constant elements)
		xml2 = NEGF // XML template (Variables/Constant elements)
	}
}
