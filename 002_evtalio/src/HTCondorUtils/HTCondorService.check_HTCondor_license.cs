/*
 * Builds the user-facing licence error for an input file type and throws it as a LicenseException
 * that carries that type. It never returns normally. getCondorJobCommand calls it when a
 * ValidLicense setting is false and relies on the throw to stop before any job file is built.
 */
using evtalio.Exceptions; //for LicenseException
using ScienceKit;

namespace evtalio.HTCondorUtils
{
    public static partial class HTCondorService
    {
        /// <summary>
        /// Both texts are built before the type is checked; Enum.GetName returns null for an
        /// undefined value, which concatenates as an empty name.
        /// </summary>
        private static void throwLicenseError(InputFileType inputFileType)
        {
            string inputTypeName = System.Enum.GetName(typeof(InputFileType), inputFileType);
            string msgNN_ = "Your license for " + inputTypeName + " is not valid."
                                          + System.Environment.NewLine
                                          + "For the cluster computing feature, you have to use a valid license of the '*.lic' license model." + System.Environment.NewLine + System.Environment.NewLine + "For further questions contact support@simulation-vendor.example.";

            string msgQCL_ = "No valid license file found for " + inputTypeName + "."
                                           + System.Environment.NewLine
                                           + "Please specify the correct location of your license file in 'Tools' -> 'Options'." + System.Environment.NewLine
                                           + "If you don’t have a license file yet, you can generate one using evtalio." + System.Environment.NewLine
                                           + "Please contact support@simulation-vendor.example if you need further help.";

            // teltetor and galralia get the licence-model message; QCL and MSB get the file-location
            // message.
            if (inputFileType == InputFileType.teltetor || inputFileType == InputFileType.galralia)
            {
                throw new LicenseException(msgNN_, inputFileType);
            }
            else if (inputFileType == InputFileType.QCL || inputFileType == InputFileType.MSB)
            {
                throw new LicenseException(msgQCL_, inputFileType);
            }
            else
            {
                // A type outside these four, such as custom or unknown, ends in a plain Exception
                // rather than a LicenseException.
                throw new System.Exception("This code should never be reached!");
            }
        }
    }
}
