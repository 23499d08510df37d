/*
 * Exception for input files whose referenced files cannot be found, tagged with the input file
 * type. One constructor builds a full user message from a set of missing paths.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace evtalio.Exceptions
{
    internal class MissingFileException : Exception
    {
        public InputFileType InputFileType { get; }

        public MissingFileException(string errorMessage, InputFileType inputFileType) : base(errorMessage)
        {
	        InputFileType = inputFileType;
        }

        private string _Message;
        public override string Message
        {
	        // Returns the composed message from the set-based constructor. The other constructors
	        // leave it null, so the base message is used.
	        get { return _Message ?? base.Message; } 
        }

        public MissingFileException(SortedSet<string> missingFiles, InputFileType inputFileType, string inputFileName)
        {
	        InputFileType = inputFileType;
	        var errorMessage = "";
	        foreach (var file in missingFiles)
	        {
		        // Paths are appended in the set's sorted order with nothing between them.
		        errorMessage += file;
	        }
	        _Message = "For the " + TheExecutorBase.InputFileTypeDisplay[(int)inputFileType] + " (" +
	                   Path.GetFileNameWithoutExtension(inputFileName) +
	                   ") the following file(s) are missing: " + Environment.NewLine + Environment.NewLine +
	                   errorMessage + Environment.NewLine +
	                   "Please specify the relevant path(s) under \"Tools\" -> \"Options\".";
        }

        public MissingFileException(string errorMessage) : base(errorMessage)
        {
	        InputFileType = InputFileType.unknown;
        }
    }
}
