/*
 * Exception that carries only the message text passed in, with nothing else.
 */
using System;

namespace evtalio.HTCondorService.Exceptions
{
    internal class HTCondorTargetOSNotImplementedException : Exception
    {
        public HTCondorTargetOSNotImplementedException(string errorMessage) : base(errorMessage)
        {
        }
    }
}
