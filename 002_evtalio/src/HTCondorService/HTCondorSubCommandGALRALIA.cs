/*
 * Fills in the HTCondor job data for galralia inputs. The constructor rejects an invalid license
 * and picks the executable for the target OS. It derives the DLL, database folder and database
 * file from the Windows executable setting. It then joins the files to send into InputParameter
 * and builds the quoted Arguments line. CheckFiles reuses the shared check.
 */
using System;
using System.IO;
using evtalio.HTCondorService.Exceptions;
using evtalio.RemoteExecutionService;

namespace evtalio.HTCondorService
{
    /// <summary>
    /// Builds the job data for galralia inputs.
    /// </summary>
    internal class HTCondorSubCommandGALRALIA : HTCondorSubCommand
    {
        private const InputFileType pelreRelVersion = InputFileType.galralia;

        public HTCondorSubCommandGALRALIA(string executerOutputFolder, string inputFileNameWithExtension, string condorInputFileName, string argumentThreads, RemoteServicePoolOS targetOS) : base(executerOutputFolder, inputFileNameWithExtension, condorInputFileName, argumentThreads)
        {
            LicenseFileName = Properties.Settings.Default.LicenseFilenn3;
            
            // The license is rejected only when the file exists and the validity flag is false; a
            // missing file passes here and is reported by CheckFiles. ThrowLicenseError always
            // throws, so construction stops.
            if (File.Exists(LicenseFileName) && !Properties.Settings.Default.ValidLicenseCondorGALRALIA)
            {
	            ThrowLicenseError(InputFileType.galralia);
            }

            if (RemoteServicePoolOS.WINDOWS == targetOS)
            {
                ExecutableFileName = Properties.Settings.Default.NN3ExeWin;
            }
            else if (RemoteServicePoolOS.LINUX == targetOS)
            {
                ExecutableFileName = Properties.Settings.Default.NN3ExeLin;
            }
            else
            {
                throw new HTCondorTargetOSNotImplementedException("Execution of jobs on HTCondor is only implemented for target-OSs Windows and Linux.");
            }

            // Only the file name is passed, because the license file itself is sent with the job
            // through InputParameter.
            ArgumentLicense = " --license " + Path.GetFileName(LicenseFileName);
            DbFileName = Properties.Settings.Default.DatabaseFile_galralia;

            // If the Windows executable setting is empty, DllFileName and PathDatabaseFolder stay
            // empty and no default database is derived. This leaves empty entries in
            // InputParameter.
            if (Properties.Settings.Default.NN3ExeWin.Trim() != "")
            {
                Path2Executable = Path.GetDirectoryName(Properties.Settings.Default.NN3ExeWin);
                DllFileName = Path2Executable + Path.DirectorySeparatorChar + "libiomp5md.dll";
                // Example: C:\s\galralia\bin\x.exe gives C:\s\galralia\database and the default
                // database_galralia.in there.
                PathDatabaseFolder = Path.GetDirectoryName(Path2Executable) + Path.DirectorySeparatorChar + "database";
                if (DbFileName == "")
                {
                    DbFileName = Path.Combine(new[] { PathDatabaseFolder + Path.DirectorySeparatorChar + "database_galralia.in" });
                }
                else
                {
                    // A user-set database sends its own folder instead of the default database
                    // folder.
                    PathDatabaseFolder = Path.GetDirectoryName(DbFileName);
                }
            }

            if (DbFileName != "")
            {
                // Example: database_galralia.in gives "--database database_galralia.in"; with no
                // database the argument is omitted.
                ArgumentDatabase = "--database " + Path.GetFileName(DbFileName);
            }

            ////CondorInputFiles
            InputParameter = CondorInputFileName + "," + DllFileName + "," + PathDatabaseFolder + "," + DbFileName + "," + LicenseFileName;

            ////CondorArgument
            Arguments = " \" " + additionalArguments + " " + ArgumentDatabase + " --inputfile '" + inputFileNameWithExtension + "'" + ArgumentLicense + " --outputdirectory '" + RemoteOutputDirectory + "'" + (requestCpus > 0 ? " --threads " + ArgumentThreads : "") + " --condor \" ";
        }

        public override string InputFileDebugInfo()
        {
            return ">Input file seems to be for pelrerel³ (keyword '" + Properties.Settings.Default.IdentifierGalralia + "' found)" + Environment.NewLine;
        }

        /// <summary>
        /// The shared check skips the DLL and directory checks when the executable is missing.
        /// </summary>
        public override string CheckFiles(string condorInputFileName)
        {
            return CheckFilesCommon(condorInputFileName);
        }
    }
}
