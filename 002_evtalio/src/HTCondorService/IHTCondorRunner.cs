using System.Linq;

namespace evtalio.HTCondorService
{
    /// <summary>
    /// Interface for HTCondor runners (executables).
    /// </summary>
    public interface IHTCondorRunner
    {
        /// <summary>
        /// Start the HTCondor executable with given arguments.
        /// </summary>
        /// <param name="exepath_">The path to the HTCondor executable</param>
        /// <param name="arguments_">The command line arguments for the HTCondor executable</param>
        /// <returns>Output and error account for string from the HTCondor executable</returns>
        string Run(string exepath_, string[] arguments_);
    }
}
