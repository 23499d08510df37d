/*
 * TimeoutException subtype that RunExe throws when an HTCondor tool runs past its time limit,
 * after first setting the emergency switch.
 */
using System;
namespace evtalio.Exceptions
{
    /// <summary>
    /// Custom-defined Exception class.
    /// </summary>
    class HTCondorTimeoutException : TimeoutException
    {
        public HTCondorTimeoutException(string errorMessage) 
            : base(errorMessage)
        {
        }
    }
}
