using System;

namespace evtalio.Exceptions
{
    internal class NNLicenseException : Exception
    {
        /// <summary>
        /// Returns the enum member's name, such as "teltetor". Returns null for an undefined value.
        /// </summary>
        public string InputTypeName { get { return Enum.GetName(typeof(InputFileType), InputFileType); } }
        public InputFileType InputFileType { get; }

        public NNLicenseException(string errorMessage, InputFileType inputFileType) : base(errorMessage)
        {
            InputFileType = inputFileType;
            
        }

        public NNLicenseException(string errorMessage) : base(errorMessage)
        {
	        // Without a type, the exception records unknown.
	        InputFileType = InputFileType.unknown;
            
        }
    }
}
