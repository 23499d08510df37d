/*
 * Exception whose public constructor always supplies a fixed explanation that no known input file
 * identifier was found. The type is always unknown, and the message-taking constructor is private,
 * so callers cannot replace the text.
 */
using System;
namespace evtalio.Exceptions
{
    internal class UnknownInputFileTypeException : Exception
    {
	    public InputFileType InputFileType { get; } = InputFileType.unknown;

	    public UnknownInputFileTypeException() : this(
		    "The Input file does not contain a known Input file identifier related to our default software tools. " +
		    "Therefore, evtalio does not know " +
		    "which executable to choose for this file type. " +
		    "If you are using a Custom executable, please make sure to specify " +
		    "a corresponding Input file identifier in the Options menu.") {}
	    
        private UnknownInputFileTypeException(string errorMessage) : base(errorMessage) {}
    }
}
