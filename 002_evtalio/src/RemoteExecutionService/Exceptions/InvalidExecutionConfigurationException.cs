using System;

namespace evtalio.RemoteExecutionService.Exceptions
{
    /// <summary>
    /// The execution configuration (allowed machines, target OS) cannot be used for a job.
    /// </summary>
    public class InvalidExecutionConfigurationException : Exception
    {
        public InvalidExecutionConfigurationException(string errorMessage) : base(errorMessage)
        {
        }
    }
}
