/*
 * Exception thrown when an HTCondor command-line tool exits unsuccessfully; RunExe puts the tool's
 * standard error in its message.
 */
using System;
namespace evtalio.Exceptions
{
    /// <summary>
    /// Custom-defined Exception class.
    /// </summary>
    class HTCondorRunException : Exception
    {
        public HTCondorRunException(string errorMessage)
            : base(errorMessage)
        {
        }
    }
}
