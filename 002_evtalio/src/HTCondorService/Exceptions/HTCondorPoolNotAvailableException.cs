/*
 * Exception that carries only the message text passed in, nothing else.
 */
using System;

namespace evtalio.HTCondorService.Exceptions
{
    internal class HTCondorPoolNotAvailableException : Exception
    {
        public HTCondorPoolNotAvailableException(string errorMessage) : base (errorMessage)
        {
        }
    }
}
