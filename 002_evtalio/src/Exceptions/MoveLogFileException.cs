/*
 * Exception that carries only a message and adds nothing to Exception.
 */
using System;

namespace evtalio.Exceptions
{
    internal class MoveLogFileException : Exception
    {
        public MoveLogFileException(string errorMessage) : base(errorMessage)
        {
        }
    }
}
