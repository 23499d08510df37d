using System;

namespace evtalio.RemoteExecutionService.Exceptions
{
    /// <summary>
    /// A call of the remote execution service's tools did not answer in time.
    /// </summary>
    public class RemoteExecutionTimeoutException : TimeoutException
    {
        public RemoteExecutionTimeoutException(string errorMessage) : base(errorMessage)
        {
        }
    }
}
