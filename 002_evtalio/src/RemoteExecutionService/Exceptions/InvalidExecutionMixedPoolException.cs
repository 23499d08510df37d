using System;

namespace evtalio.RemoteExecutionService.Exceptions
{
    /// <summary>
    /// The machines allowed for a job run more than one operating system, but a job can target
    /// only one.
    /// </summary>
    public class InvalidExecutionMixedPoolException : Exception
    {
        public InvalidExecutionMixedPoolException()
            : base("The remote execution pool contains more than one operating system.")
        {
        }
    }
}
