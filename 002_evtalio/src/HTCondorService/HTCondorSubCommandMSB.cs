/*
 * Fills in the HTCondor job data for MSB inputs from application settings. The constructor stops
 * on an invalid license. It then derives the DLL, database folder and default database from the
 * MSB executable path. Finally it builds InputParameter and a single-dash Arguments line, passing
 * no thread count. CheckFiles reuses the shared check.
 */
using System;
using System.IO;
using evtalio.HTCondorService.Exceptions;
using evtalio.RemoteExecutionService;

namespace evtalio.HTCondorService
{
    internal class HTCondorSubCommandMSB : HTCondorSubCommand
    {
        private const InputFileType pelreRelVersion = InputFileType.MSB;

        public HTCondorSubCommandMSB(string executerOutputFolder, string inputFileNameWithExtension, string condorInputFileName, string argumentThreads) : base(executerOutputFolder, inputFileNameWithExtension, condorInputFileName, argumentThreads)
        {
            // The flag is checked whether or not the license file exists, unlike the galralia and
            // teltetor commands. ThrowLicenseError always throws.
            if (!Properties.Settings.Default.ValidLicenseMSB)
            {
                ThrowLicenseError(InputFileType.MSB);
            }

            ExecutableFileName = Properties.Settings.Default.MSBExecutable;
            LicenseFileName = Properties.Settings.Default.LicenseFileMSB;
            DbFileName = Properties.Settings.Default.DatabaseFile_MSB;

            // Example: C:\s\msb\bin\m.exe gives DLL C:\s\msb\bin\libiomp5md.dll and default
            // database C:\s\msb\database\Materials.xml.
            if (Properties.Settings.Default.MSBExecutable.Trim() != "")
            {
                DllFileName = Path.GetDirectoryName(Properties.Settings.Default.MSBExecutable) + Path.DirectorySeparatorChar + "libiomp5md.dll";
                Path2Executable = Path.GetDirectoryName(Properties.Settings.Default.MSBExecutable);
                PathDatabaseFolder = Path.GetDirectoryName(Path2Executable) + Path.DirectorySeparatorChar + "database";
                if (DbFileName == "")
                {
                    DbFileName = Path.Combine(new[] { PathDatabaseFolder + Path.DirectorySeparatorChar + "Materials.xml" });
                }
                else
                {
                    PathDatabaseFolder = Path.GetDirectoryName(DbFileName);
                }
            }

            ArgumentLicense = " -license " + Path.GetFileName(LicenseFileName);

            if(DbFileName != "") 
            { 
                ArgumentDatabase = "-database " + Path.GetFileName(DbFileName);
            }

            // Only the database file is sent, not the database folder.
            InputParameter = CondorInputFileName + "," + DllFileName + "," + DbFileName + "," + LicenseFileName;
            Arguments = " \" " + additionalArguments + " " + ArgumentDatabase + " " + ArgumentLicense + " -outputdirectory '" + RemoteOutputDirectory + "' -inputfile '" + inputFileNameWithExtension + "' \" ";
        }

        public override string InputFileDebugInfo()
        {
            return ">Input file seems to be for pelrerel.MSB (keyword '" + Properties.Settings.Default.IdentifierMSB + "' found)" + Environment.NewLine;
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
