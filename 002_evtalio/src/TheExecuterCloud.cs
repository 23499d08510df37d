/*
 * Cloud executer deriving from TheExecuterBase, built through its parameterless base constructor.
 */
using evtalio;
using System.Windows.Forms;

namespace evtalio
{
	public class TheExecuterCloud : TheExecuterBase
	{
		public TheExecuterCloud() : base()
		{
		}

		public static void GoCloud()
		{
		}
	}
}
