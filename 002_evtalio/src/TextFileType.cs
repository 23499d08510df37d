namespace evtalio
{
	/// <summary>
	/// Type of text file.
	/// </summary>
	public enum TextFileType
	{
		/// <summary>
		/// Unknown is zero, so an unset text file type reads as Unknown.
		/// </summary>
		Unknown,
		TextFile,
		InputFile,
		LogFile,
		DataFile,
		Binary,
		Error
	}
}
