using System;
using System.IO;
using evtalio.Exceptions;

namespace evtalio.HTCondorService
{
    /// <summary>
    /// Base for the per-solver commands. Each subclass constructor sets the executable, license and
    /// database and builds InputParameter and Arguments.
    /// </summary>
    internal abstract class HTCondorSubCommand
    {
        /// <summary>
        /// The HTCondor submit file path containing the parameters/commands of the HTcondor execution
        /// </summary>
        public string CondorInputFileName { get; protected set; } = "";

        /// <summary>
        /// The input parameters specifying the content of the Zip archive. The arguments are comma separated list of paths containing the files to be send to the compute resource.
        /// </summary>
        public string InputParameter { get; protected set; } = "";

        /// <summary>
        /// The license file that will be sent to the remote endpoint
        /// </summary>
        public string LicenseFileName { get; protected set; }

        /// <summary>
        /// Contains the path to the executable that should be used on the remote endpoint
        /// </summary>
        public string ExecutableFileName { get; protected set; } = "";
        
        /// <summary>
        /// The path to the materials database file
        /// </summary>
        public string DbFileName { get; protected set; } = "";
        public string DllFileName { get; protected set; } = "";
        public string PathDatabaseFolder { get; protected set; } = "";
        public string Path2Executable { get; protected set; } = "";

        public string LocalOutputDirectory { get; protected set; } = "";
        public string RemoteOutputDirectory { get; protected set; } = "";
        public string TransferOutputFiles { get; protected set; } = "";

        public string ArgumentDatabase { get; protected set; } = "";
        public string ArgumentLicense { get; protected set; } = "";
        public string ArgumentThreads { get; protected set; } = "";


        public string Arguments { get; protected set; } = "";

        /// <summary>
        /// These field initializers run before any constructor body, so subclass constructors can
        /// already read requestCpus and additionalArguments.
        /// </summary>
        protected int requestCpus = Properties.Settings.Default.CondorRequestCPU;
        /// <summary>
        /// The user's extra arguments are stripped of the condor and cloud flags. Each subclass
        /// appends its own flag where it needs one.
        /// </summary>
        protected string additionalArguments = GetCensoredAdditionalArguments(Properties.Settings.Default.AdditionalCommandLineArguments);

        public HTCondorSubCommand(string executerOutputFolder, string inputFileNameWithExtension, string condorInputFileName, string argumentThreads)
        {
            LocalOutputDirectory = executerOutputFolder;
            // The remote output folder and the transferred output are named as the job's output
            // folder in SimOutput (the input file name without extension, plus the date when that
            // option is on), where the log files are moved too. Example: "run1.in" gives "run1".
            RemoteOutputDirectory = executerOutputFolder;
            TransferOutputFiles = executerOutputFolder;
            CondorInputFileName = condorInputFileName;

            ArgumentThreads = argumentThreads;
        }

        /// <summary>
        /// Checks, if all files are accessible, that are needed to create and start the HTCondor job. If something is wrong, it returns a String containing a corresponding error message.
        /// </summary>
        /// <returns></returns>
        protected string CheckFilesCommon(string condorInputFileName)
        {
            // Messages build up one per line. An empty result means every checked file was found.
            string missingFiles = "";
            if (!File.Exists(ExecutableFileName))
            {
                missingFiles = "Missing Executable File " + ExecutableFileName + Environment.NewLine;
            }
            else
            {
                // The DLL and its folder are only checked once the executable exists.
                if (!Directory.Exists(Path2Executable))
                {
                    missingFiles = "Missing Database Directory " + PathDatabaseFolder + Environment.NewLine;
                }
                if (!File.Exists(DllFileName))
                {
                    missingFiles += "Missing DLL File " + DllFileName + Environment.NewLine;
                }
            }
            // The database, the HTCondor input and the license are checked whatever happened
            // above, so one call reports every missing file.
            if (!File.Exists(DbFileName))
            {
                missingFiles += "Missing Database File " + DbFileName + Environment.NewLine;
            }

            if (!File.Exists(condorInputFileName))
            {
                missingFiles += "Missing HTCondor Input File " + condorInputFileName + Environment.NewLine;
            }
            if (!File.Exists(LicenseFileName))
            {
                missingFiles += "Missing License File " + LicenseFileName + Environment.NewLine +
                                "If you don’t have a license file yet, you can generate one using evtalio." + Environment.NewLine +
                                "Please contact support@vendor.example if you need further help." + Environment.NewLine;
            }

            return missingFiles;
        }

        /// <summary>
        /// This method always throws. The teltetor family and the QCL/MSB/NEGF family each get their own
        /// message as an NNLicenseException. Any other type ends in a plain Exception.
        /// </summary>
        public static void ThrowLicenseError(InputFileType inputFileType)
        {
	        string message_teltetor_galralia =
		        "No valid license found for an " + TheExecutorBase.InputFileTypeDisplay[(int)inputFileType] + "." + Environment.NewLine +
		        "For the cloud computing feature, you have to use a valid and paid license of the '*.lic' license model." + Environment.NewLine +
		        "Free evaluation licenses do not include the cloud computing feature." + Environment.NewLine +
		        Environment.NewLine +
		        "You can change the path to your license file in 'Tools' -> 'Options' -> 'Licenses'." + Environment.NewLine +
		        Environment.NewLine +
		        "For further questions contact support@vendor.example.";
	        string message_QCL_MSB_generic =
		        "No valid license found for an " + TheExecutorBase.InputFileTypeDisplay[(int)inputFileType] + "." + Environment.NewLine +
		        "Please specify the correct location of your license file in 'Tools' -> 'Options'." + Environment.NewLine +
                "If you don’t have a license file yet, you can generate one using evtalio." + Environment.NewLine +
                "Please contact support@vendor.example if you need further help.";
	        
	        if (inputFileType == InputFileType.teltetor || inputFileType == InputFileType.galralia || inputFileType == InputFileType.MSBnnp || inputFileType == InputFileType.MSBnnpNgf)
	        {
		        throw new NNLicenseException(message_teltetor_galralia, inputFileType);
	        }
	        if (inputFileType == InputFileType.QCL || inputFileType == InputFileType.MSB || inputFileType == InputFileType.NEGF || inputFileType == InputFileType.NEGFngf)
	        {
		        throw new NNLicenseException(message_QCL_MSB_generic, inputFileType);
	        }

	        throw new Exception("This code should never be reached!");
        }
        
        /// <summary>
        /// The longer forms are removed first. Removing "-condor" first would leave a "-" behind
        /// from "--condor". Example: "--condor -x" becomes "-x". Matches are removed anywhere in
        /// the string, not only whole flags.
        /// </summary>
        public static string GetCensoredAdditionalArguments(string argumentsToCensor)
        {
            return argumentsToCensor.Replace("--condor ","").Replace("--condor","")
                .Replace("-condor", "")
                .Replace("--cloud ", "").Replace("--cloud", "")
                .Replace("-cloud", "");
        }

        /// <summary>
        /// The debug line naming the input file's type; each subclass returns its own.
        /// </summary>
        public virtual string InputFileDebugInfo()
        {
            return "";
        }

        /// <summary>
        /// Returns the missing-file messages, or "" when nothing is missing.
        /// </summary>
        public abstract string CheckFiles(string condorInputFileName);
    }
}
