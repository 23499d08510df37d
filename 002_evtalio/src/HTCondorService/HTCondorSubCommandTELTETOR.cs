/*
 * Fills in the HTCondor job data for teltetor inputs, and for MSB inputs in teltetor form when
 * nnMsbBranch is set. The constructor stops on an invalid license, picks the executable by target
 * OS and takes the DLL path from the Windows executable setting. It chooses a database from the
 * teltetor or MSB settings, with a derived default. It then builds InputParameter and an Arguments
 * line ending in the HTCondor input file name. CheckFiles reuses the shared check.
 */
using System;
using System.IO;
using evtalio.HTCondorService.Exceptions;
using evtalio.RemoteExecutionService;

namespace evtalio.HTCondorService
{
    /// <summary>
    /// Builds the job data for teltetor inputs. The same class also serves MSB inputs in teltetor form
    /// through nnMsbBranch.
    /// </summary>
    internal class HTCondorSubCommandTELTETOR : HTCondorSubCommand
    {
        private const InputFileType pelreRelVersion = InputFileType.teltetor;

        public HTCondorSubCommandTELTETOR(string executerOutputFolder, string inputFileNameWithExtension, string condorInputFileName, string argumentThreads, RemoteServicePoolOS targetOS, bool nnMsbBranch = false, bool nnMsbnnpSyntax = false) : base(executerOutputFolder, inputFileNameWithExtension, condorInputFileName, argumentThreads)
        {
            LicenseFileName = Properties.Settings.Default.LicenseFilennp;

            // Only the file name is used, as the last value of Arguments after --noautooutdir.
            var condorInputfileNameWithExt = Path.GetFileName(CondorInputFileName);

            // Checked only when the license file exists; a missing file is reported by CheckFiles.
            // The teltetor message is used even on the MSB branch.
            if (File.Exists(LicenseFileName) && !Properties.Settings.Default.ValidLicenseCondorTELTETOR)
            {
	            ThrowLicenseError(InputFileType.teltetor);
            }

            if (RemoteServicePoolOS.WINDOWS == targetOS)
            {
                ExecutableFileName = Properties.Settings.Default.TELTETORExeWin;
            }
            else if (RemoteServicePoolOS.LINUX == targetOS)
            {
                ExecutableFileName = Properties.Settings.Default.TELTETORExeLin;
            }
            else
            {
                throw new HTCondorTargetOSNotImplementedException("Exceution of jobs on HTCondor is only implemented for target-OSs Windows and Linux.");
            }

            // The DLL path and the default database come from TELTETORExeWin even when the target is
            // Linux.
            if (Properties.Settings.Default.TELTETORExeWin.Trim() != "")
            {
                // Example: TELTETORExeWin C:\s\teltetor\bin\t.exe gives
                // C:\s\teltetor\bin\libiomp5md.dll.
                Path2Executable = Path.GetDirectoryName(Properties.Settings.Default.TELTETORExeWin);
                DllFileName = Path2Executable + Path.DirectorySeparatorChar + "libiomp5md.dll";
            }            

            ////Database
            
            if(nnMsbBranch)
            {
                // The default sits under a sibling pelrerel.MSB folder. Example: Path2Executable
                // C:\s\teltetor\bin gives C:\s\pelrerel.MSB\database\Materials.xml.
                DbFileName = Properties.Settings.Default.DatabaseFile_MSB;
                // With an empty TELTETORExeWin no DLL path exists, so no default is made and
                // DbFileName stays empty.
                if (DbFileName == "" && !string.IsNullOrEmpty(Path2Executable))
                {
                    // nnMsbnnpSyntax picks materials.negf instead of Materials.xml in the same
                    // folder.
                    if (nnMsbnnpSyntax)
                    {
                        DbFileName = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path2Executable)), "pelrerel.MSB", "database", "materials.negf");
                    }
                    else
                    {
                        DbFileName = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path2Executable)), "pelrerel.MSB", "database", "Materials.xml");
                    }
                }
            }
            else
            {
                DbFileName = Properties.Settings.Default.DatabaseFile_teltetor;
                if (DbFileName == "" && !string.IsNullOrEmpty(Path2Executable))
                {
                    // Example: Path2Executable C:\s\teltetor\bin gives
                    // C:\s\teltetor\database\database_teltetor.in.
                    DbFileName = Path.Combine(Path.GetDirectoryName(Path2Executable), "database", "database_teltetor.in");
                }
            }

            // Unlike the other commands, --database is passed only when the file exists locally. A
            // missing file is still listed in InputParameter.
            if (DbFileName != "" && File.Exists(DbFileName))
            {
                ArgumentDatabase = "--database " + Path.GetFileName(DbFileName);
            }            

            ////CondorInputFiles
            InputParameter = CondorInputFileName + "," + DllFileName + "," + DbFileName + "," + LicenseFileName;

            ////CondorArgument
            Arguments = " \" " + additionalArguments + " " + ArgumentDatabase + " --outputdirectory '" + RemoteOutputDirectory + "' --license " + Path.GetFileName(LicenseFileName) + (requestCpus>0 ? " --threads "+ArgumentThreads : "") + " --condor --noautooutdir '" + condorInputfileNameWithExt  + "' \" ";
        }

        public override string InputFileDebugInfo()
        {
            return ">Input file seems to be for pelrerel++ (keyword '" + Properties.Settings.Default.IdentifierTeltetor + "' found)" + Environment.NewLine;
        }

        /// <summary>
        /// The shared check reports a missing database or license file. When the executable exists,
        /// it also reports a missing DLL or executable folder.
        /// </summary>
        public override string CheckFiles(string condorInputFileName)
        {
            return CheckFilesCommon(condorInputFileName);
        }
    }
}
