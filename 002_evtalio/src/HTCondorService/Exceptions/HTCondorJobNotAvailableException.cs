/*
 * Defines an exception that can carry an HTCondor job number, offering the usual Exception
 * constructors plus one that records only that number.
 */
using System;
using System.Runtime.Serialization;

namespace evtalio.HTCondorService.Exceptions
{
    [Serializable]
    internal class HTCondorJobNotAvailableException : Exception
    {
        /// <summary>
        /// Set only by the int constructor; every other constructor leaves it at 0.
        /// </summary>
        public int JobId { get; }
        public HTCondorJobNotAvailableException()
        {
        }

        /// <summary>
        /// Passes no message to the base, so the job number is kept only in JobId.
        /// </summary>
        public HTCondorJobNotAvailableException(int jobId)
        {
            JobId = jobId;
        }

        public HTCondorJobNotAvailableException(string message) : base(message)
        {
        }

        public HTCondorJobNotAvailableException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected HTCondorJobNotAvailableException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
