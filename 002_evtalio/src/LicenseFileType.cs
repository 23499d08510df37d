using System.Windows.Forms;
using System.Xml.XPath;

namespace evtalio
{
	/// <summary>
	/// Indicates which type of the 'pelrerel license file' as been provided.
	/// </summary>
	public enum LicenseFileType
	{
		/// <summary>
		/// Declared order sets each value, so none is the zero default.
		/// </summary>
		none,
		unverified,
		freeTest,
		evaluation,
		oldtxt,
		standard,
		education,
		professional
	}
}
