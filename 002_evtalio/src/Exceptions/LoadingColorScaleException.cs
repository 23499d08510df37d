/*
 * Exception that carries only a message and adds nothing to Exception.
 */
using System;

namespace evtalio.Exceptions
{
    internal class LoadingColorScaleException : Exception
    {
        public LoadingColorScaleException(string errorMessage) : base(errorMessage)
        {
        }
    }
}
