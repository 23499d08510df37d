using System;
using System.IO;
using evtalio.Exceptions;
using evtalio.HTCondorService.Exceptions;
using evtalio.RemoteExecutionService.Exceptions;

namespace evtalio.HTCondorService
{
    /// <summary>
    /// Runs an HTCondor command-line tool through Medallion.Shell and returns its standard output.
    /// </summary>
    public class HTCondorRunner : IHTCondorRunner
    {
        /// <summary>
        /// Commands taking longer than this are killed.
        /// </summary>
        private static readonly TimeSpan timeout = new TimeSpan(0, 0, 5); //5 seconds

        /// <summary>
        /// A timeout throws RemoteExecutionTimeoutException. A failing condor_rm means the job is
        /// not in the queue (HTCondorJobNotAvailableException); any other failure throws
        /// HTCondorRunException with the tool's error output.
        /// </summary>
        public string Run(string exepath_, string[] arguments_)
        {
            var cmd = Medallion.Shell.Command.Run(exepath_, arguments_, options =>
            {
                options.Timeout(timeout);
            });

            try
            {
                // Waiting on Result blocks until the command exits or times out.
                var result = cmd.Result;
                if (result.Success)
                {
                    return result.StandardOutput;
                }

                int jobId;
                if (Path.GetFileNameWithoutExtension(exepath_).ToLower() == "condor_rm" && arguments_.Length > 0
                    && int.TryParse(arguments_[0].Split('.')[0], out jobId))
                {
                    throw new HTCondorJobNotAvailableException(jobId);
                }

                throw new HTCondorRunException(result.StandardError);
            }
            catch (TimeoutException ex)
            {
                throw new RemoteExecutionTimeoutException(ex.Message);
            }
        }
    }
}
