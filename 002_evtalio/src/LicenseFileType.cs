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
		professional,
		// Thresholds: a version at or above GALRALIA is a valid licence (the free version
		// included); at or above NN3Grid (standard) it is also valid for the cloud, which free,
		// evaluation and deprecated .txt licences are not.
		GALRALIA = freeTest,
		NN3Grid = standard
	}
}
