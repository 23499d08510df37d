/*
 * Fills in the HTCondor job data for NEGF inputs; a QCL subclass runs the same way with classic
 * syntax. The constructor stops on an invalid license and picks the executable from the target OS
 * and the UsePPVrsnOfNegfExe setting. It defaults the database from NegfDefaultExe and sends that
 * executable's folder rather than a single DLL. It then builds Arguments in either flag or
 * positional form. CheckFiles therefore tests the DLL path as a directory. The syntax flag chosen
 * at construction also picks the debug identifier.
 */
using System;
using System.IO;
using evtalio.HTCondorService.Exceptions;
using evtalio.RemoteExecutionService;

namespace evtalio.HTCondorService
{
    /// <summary>
    /// QCL inputs run through the NEGF command with classic (non-teltetor) syntax, and they are licensed
    /// as NEGF.
    /// </summary>
    internal class HTCondorSubCommandQCL : HTCondorSubCommandNEGF
    {
        /// <summary>
        /// QCL always passes false, so it takes the classic Materials.xml default and the plain
        /// NEGF identifier in its debug line.
        /// </summary>
        public HTCondorSubCommandQCL(string executerOutputFolder, string inputFileNameWithoutExtension, string condorInputFileName, string argumentThreads, RemoteServicePoolOS targetOS) : base(executerOutputFolder, inputFileNameWithoutExtension, condorInputFileName, argumentThreads, targetOS, false)
        {
        }

    }
    internal class HTCondorSubCommandNEGF : HTCondorSubCommand
    {
        private const InputFileType pelreRelVersion = InputFileType.NEGF;
        private readonly bool teltetorSyntaxUsed;

        public HTCondorSubCommandNEGF(string executerOutputFolder, string inputFileNameWithExtension, string condorInputFileName, string argumentThreads, RemoteServicePoolOS targetOS, bool teltetorSyntax = false) : base(executerOutputFolder, inputFileNameWithExtension, condorInputFileName, argumentThreads)
        {
            teltetorSyntaxUsed = teltetorSyntax;

            // The license check runs before the executable is chosen, so an invalid license is
            // reported even for an unsupported OS.
            if (!Properties.Settings.Default.ValidLicenseNEGF)
            {
                ThrowLicenseError(InputFileType.NEGF);
            }

            ExecutableFileName = setExeFileName(targetOS);
            LicenseFileName = Properties.Settings.Default.LicenseFileNEGF;
            DbFileName = Properties.Settings.Default.DatabaseFile_NEGFdefault;

            string argumentDatabase = ""; string argumentDir = ""; string argumentInput = "";
            // The default database is derived from NegfDefaultExe, not from the OS-specific
            // executable. Example: C:\p\bin\n.exe gives C:\p\database\materials.negf with teltetor
            // syntax, or C:\p\database_classic\Materials.xml without it.
            if (DbFileName == "" && Properties.Settings.Default.NegfDefaultExe.Trim() != "")
            {
	            if (teltetorSyntax)
	            {
		            //New database.
		            DbFileName = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.NegfDefaultExe)), "database", "materials.negf");
	            }
	            else
	            {
		            DbFileName = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Properties.Settings.Default.NegfDefaultExe)), "database_classic", "Materials.xml");
	            }
            }

            if (Properties.Settings.Default.NegfDefaultExe.Trim() != "")
            {
                // DllFileName holds the whole executable folder here, not a file. Example:
                // C:\p\bin\n.exe gives C:\p\bin.
                DllFileName = Path.GetDirectoryName(Properties.Settings.Default.NegfDefaultExe);
            }

            // The folder entry is written with "\." appended, e.g. C:\p\bin\.; an empty
            // NegfDefaultExe leaves just "\.".
            InputParameter = CondorInputFileName + "," + DllFileName + "\\.," + DbFileName + "," + LicenseFileName;

            // Flag form, e.g. --inputfile 'x.in' --outputdirectory 'run1' --database
            // 'materials.negf' --cloud --license 'n.lic'.
            if (Properties.Settings.Default.UsePPVrsnOfNegfExe) //using pelrerel.NEGF for HTCondor
            {
                argumentDatabase = "--database ";
                if (ArgumentThreads != "") { ArgumentThreads = " --threads " + ArgumentThreads + " "; }
                argumentDir = "--outputdirectory ";
                argumentInput = "--inputfile ";
                ArgumentLicense = "--cloud --license '" + Path.GetFileName(LicenseFileName) + "' ";
            }
            else //using pelrerel++ for HTCondor
            {
                // Positional form gives input file, output folder, database and license in that
                // order. Example: 'x.in' 'run1' 'Materials.xml' 'n.lic' -cloud.
                argumentDatabase = "";
                ArgumentThreads = "";
                argumentDir = "";
                argumentInput = "";
                ArgumentLicense = "'" + Path.GetFileName(LicenseFileName) + "' -cloud ";
            }
            // Path.GetFileName of an empty DbFileName yields an empty string, so the database
            // value becomes ''.
            Arguments = " \" " + additionalArguments + " " + argumentInput + "'" + inputFileNameWithExtension + "' " + argumentDir + "'" + RemoteOutputDirectory + "' " + argumentDatabase + "'" + Path.GetFileName(DbFileName) + "' " + ArgumentLicense + " \" ";
        }

        public override string CheckFiles(string condorInputFileName)
        {
            string missingFiles = "";
            // Only the executable and the executable folder are checked; the database, license and
            // HTCondor input file are not.
            if (!File.Exists(ExecutableFileName))
            {
                missingFiles = "Missing Executable File " + ExecutableFileName + Environment.NewLine;
            }
            if (!Directory.Exists(DllFileName))
            {
                missingFiles += "Missing DLL File " + DllFileName + Environment.NewLine;
            }

            return missingFiles;
        }

        public override string InputFileDebugInfo()
        {
            // The flag given at construction decides which identifier setting is shown.
            if (teltetorSyntaxUsed)
            {
	            return ">Input file seems to be for NEGF executable (keyword '" + Properties.Settings.Default.IdentifierNEGFngf + "' found)" + Environment.NewLine;
            }
            return ">Input file seems to be for NEGF executable (keyword '" + Properties.Settings.Default.IdentifierNEGF + "' found)" + Environment.NewLine;
        }

        /// <summary>
        /// Returns an executable setting or throws. The UsePPVrsnOfNegfExe build supports Windows
        /// and Linux, and the classic build supports Windows only, with its own message for Linux.
        /// </summary>
        private string setExeFileName(RemoteServicePoolOS targetOS)
        {
	        // We have to differentiate between pelrerelNEGF and pelrerelNEGF_classic
	        if (Properties.Settings.Default.UsePPVrsnOfNegfExe)
	        {
		        // pelrerelNEGF
		        if (RemoteServicePoolOS.WINDOWS == targetOS)
		        {
			        return Properties.Settings.Default.NegfPPExeWin;
		        }

		        if (RemoteServicePoolOS.LINUX == targetOS)
		        {
			        return Properties.Settings.Default.NegfPPExeLin;
		        }
		        
		        throw new HTCondorTargetOSNotImplementedException("Execution of pelrerel.NEGF jobs on HTCondor is only implemented for target-OSs Windows and Linux.");
	        }

	        // pelrerelNEGF_classic
	        if (RemoteServicePoolOS.WINDOWS == targetOS)
	        {
		        return Properties.Settings.Default.NegfCSharpExeWin;
	        }
	        if (RemoteServicePoolOS.LINUX == targetOS)
	        {
		        throw new HTCondorTargetOSNotImplementedException("Execution of pelrerel.NEGF_classic jobs on HTCondor is only implemented for target-OSs Windows.");
	        }
	        throw new HTCondorTargetOSNotImplementedException("Execution of jobs on HTCondor is only implemented for target-OSs Windows and Linux.");

        }
    }
}
