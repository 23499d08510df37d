/*
 * Exception for licence failures that records which input file type failed, or unknown when none
 * is given; inputTypeName gives that type's enum name on demand.
 */
using System;
namespace evtalio.Exceptions
{
    /// <summary>
    /// Custom-defined Exception class.
    /// </summary>
    class LicenseException : Exception
    {
        public string inputTypeName => Enum.GetName(typeof(InputFileType), inputFileType);
        public InputFileType inputFileType { get; }

        public LicenseException(string errorMessage, InputFileType inputFileType) : base(errorMessage)
        {
            this.inputFileType = inputFileType;
        }
        
        public LicenseException(string errorMessage) : base(errorMessage)
        {
            this.inputFileType = InputFileType.unknown;	
        }
    }
}
