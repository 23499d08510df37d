/*
 * Prepares one HTCondor job for an input file and runs the HTCondor command-line tools.
 * getCondorJobCommand detects the input type, rejects types that already failed in the batch and
 * checks the licence flag. It then gathers executable, licence, database and support paths from
 * the settings into arguments and a transfer list, checks that the files exist, writes a .sub
 * submit description to the temp folder and returns optional debug text. RunExe launches a tool
 * with a five-second limit. Its first timeout turns on CondorEmergencySwitchOff; from then on
 * every RunExe call returns an empty string, and the pool and job queries return empty results.
 */
using evtalio.Exceptions;
using ScienceKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace evtalio.HTCondorUtils
{
    public static partial class HTCondorService
    {
        
        /// <summary>
        /// The two sets hold input types that have already failed. The return value is only debug
        /// text; the job itself is the .sub file named after the input.
        /// </summary>
        public static string getCondorJobCommand(string condorInputFileName, string outputFolderName, ISet<InputFileType> errorMissingFilesInputFileTypes, ISet<InputFileType> errorLicenseInputFileTypes)
        {
            // The type is derived from the input file's full text, read here, so a missing input
            // file throws before any check below.
            var inputFileType = TheExecuterBase.GetPelrerelVersion(File.ReadAllText(condorInputFileName));

            // A type named in either set stops every later file of that type at once; the
            // LicenseException here is built without a type, so it reports unknown.
            if (errorMissingFilesInputFileTypes.Contains(inputFileType))
            {
                throw new MissingFileException("This InputFileType has Missing Files errors!");
            }

            if (errorLicenseInputFileTypes.Contains(inputFileType))
            {
                throw new LicenseException("This InputFileType has License errors!");
            }

            // Example: C:\jobs\run7.xml gives run7, which names the .sub file and the logs and
            // becomes the input file name in the arguments.
            var baseOfInputFile = Path.GetFileNameWithoutExtension(condorInputFileName);

            string licensePath = "";
            string databasePath = "";
            string executablePath = "";
            string dllPath = "";
            string syntaxPath = "";
            string syntaxFolder = "";
            string filesToTransfer = "";

            // path_out only feeds the debug text; the custom case replaces it with the caller's
            // output folder.
            String path_out = Properties.Settings.Default.SimOutput;
            string commands = "";

            string debugOutput = "";
            string condorSubCommand = "";

            string additionalCommandLineArgument = Properties.Settings.Default.AdditionalCommandLineArguments;
            
            // Fixed thread count passed to galralia and teltetor.
            string threadsCommand = "1";
            string licenseCommand = "";
            string databaseCommand = "";

            // A type without a case here leaves every path and argument empty.
            switch (inputFileType)
            {
                case InputFileType.MSB:

                    // throwLicenseError always throws, so with an invalid flag nothing below in
                    // this case runs.
                    if (!Properties.Settings.Default.ValidLicenseMSB)
                    {
                        throwLicenseError(inputFileType); 
                    }
                    executablePath = Properties.Settings.Default.MSBExecutable;
                    licensePath = Properties.Settings.Default.LicenseFileMSB;
                    databasePath = Properties.Settings.Default.DatabaseFile_MSB;
                    // Support paths and the default database come only from a non-blank executable
                    // setting; otherwise they stay empty and the existence checks below report
                    // them.
                    if ("" != Properties.Settings.Default.MSBExecutable.Trim())
                    {
                        // Example: executable C:\sim\bin\msb.exe gives the DLL
                        // C:\sim\bin\libiomp5md.dll, syntaxPath C:\sim\bin, syntaxFolder
                        // C:\sim\Syntax and the default database
                        // C:\sim\bin\..\Syntax\database_galralia.in, which Path.Combine leaves
                        // unnormalised.
                        dllPath = Path.GetDirectoryName(Properties.Settings.Default.MSBExecutable) + "\\libiomp5md.dll";
                        syntaxPath = Path.GetDirectoryName(Properties.Settings.Default.MSBExecutable);
                        syntaxFolder = Path.GetDirectoryName(syntaxPath) + "\\Syntax";

                        if ("" == databasePath)
                        {
                            databasePath = Path.Combine(Path.GetDirectoryName(Properties.Settings.Default.MSBExecutable), ".." + Path.DirectorySeparatorChar + "Syntax" + Path.DirectorySeparatorChar + "database_galralia.in");
                        }
                    }

                    // Only file names go on the command line; the full paths go into the transfer
                    // list.
                    licenseCommand = " -license " + Path.GetFileName(licensePath);
                    if ("" != databasePath)
                    {
                        databaseCommand = "-database " + Path.GetFileName(databasePath);
                    }

                    filesToTransfer = condorInputFileName + "," + dllPath + "," + databasePath + "," + licensePath;

                    // The whole argument string is wrapped in double quotes, with spaces inside.
                    // The input name is rebuilt from the base name plus .xml, whatever the real
                    // extension is.
                    commands = " \" " + additionalCommandLineArgument + " " + databaseCommand + " " + licenseCommand + " -outputdirectory " + outputFolderName + " -inputfile " + baseOfInputFile + ".xml\" ";

                    condorSubCommand = " \"PELREREL=\" ";

                    break;

                case InputFileType.QCL:

                    if (!Properties.Settings.Default.ValidLicenseQCL)
                    {
                        throwLicenseError(inputFileType);
                    }
                    executablePath = Properties.Settings.Default.QCLExecutable;
                    licensePath = Properties.Settings.Default.LicenseFileQCL;
                    if ("" != Properties.Settings.Default.QCLExecutable.Trim())
                    {
                        dllPath = Path.GetDirectoryName(Properties.Settings.Default.QCLExecutable); //dllPath returns the Path to the Folder containing the Executable
                    }
                    // QCL transfers the whole executable folder rather than a single DLL.
                    filesToTransfer = condorInputFileName + "," + dllPath + "," + licensePath + "\\.";
                    // QCL takes -cloud in place of a licence argument. Its arguments are
                    // positional and unquoted: extra arguments, input file, output folder, then
                    // the flag.
                    licenseCommand = " -cloud ";

                    commands = " " + additionalCommandLineArgument + " " + baseOfInputFile + ".xml " + outputFolderName + licenseCommand;

                    condorSubCommand = " \"PELREREL=\" ";

                    break;

                case InputFileType.galralia:

                    licensePath = Properties.Settings.Default.LicenseFilenn3;
                    // The validity flag is consulted only when the licence file exists; a missing
                    // file falls through to the existence checks below.
                    if (File.Exists(licensePath))
                    {
                        if (!Properties.Settings.Default.ValidLicenseCondorGALRALIA)
                        {
                            throwLicenseError(inputFileType);
                        }
                    }
                    executablePath = Properties.Settings.Default.nn3Executable;
                    licenseCommand = " -license " + Path.GetFileName(licensePath);
                    databasePath = Properties.Settings.Default.DatabaseFile_galralia;

                    // Same derivation as for MSB, except that syntaxFolder is also put on the
                    // transfer list.
                    if ("" != Properties.Settings.Default.nn3Executable.Trim())
                    {
                        syntaxPath = Path.GetDirectoryName(Properties.Settings.Default.nn3Executable);
                        dllPath = syntaxPath + "\\libiomp5md.dll";
                        syntaxFolder = Path.GetDirectoryName(syntaxPath) + "\\Syntax";

                        if ("" == databasePath)
                        {
                            databasePath = Path.Combine(Path.GetDirectoryName(Properties.Settings.Default.nn3Executable), ".." + Path.DirectorySeparatorChar + "Syntax" + Path.DirectorySeparatorChar + "database_galralia.in");
                        }
                    }
                    if ("" != databasePath)
                    {
                        databaseCommand = "-database " + Path.GetFileName(databasePath);
                    }
                    filesToTransfer = condorInputFileName + "," + dllPath + "," + syntaxFolder + "," + databasePath + "," + licensePath;
                    // Example with base run7, output folder out and the default database, spacing
                    // aside: " -database database_galralia.in -inputfile run7.in -license <licence
                    // name> -outputdirectory out -threads 1 -condor ".
                    commands = " \" " + additionalCommandLineArgument + " " + databaseCommand + " -inputfile " + baseOfInputFile + ".in " + licenseCommand + " -outputdirectory " + outputFolderName + " -threads " + threadsCommand + " -condor  \" ";
                    condorSubCommand = " \"PELREREL=\" ";
                    break;

                case InputFileType.teltetor:

                    licensePath = Properties.Settings.Default.LicenseFilennp;
                    if (File.Exists(licensePath))
                    {
                        if (!Properties.Settings.Default.ValidLicenseCondorTELTETOR)
                        {
                            throwLicenseError(inputFileType);
                        }
                    }

                    executablePath = Properties.Settings.Default.teltetorExecutable;
                    if ("" != Properties.Settings.Default.teltetorExecutable.Trim())
                    {
                        syntaxPath = Path.GetDirectoryName(Properties.Settings.Default.teltetorExecutable);
                        dllPath = syntaxPath + "\\libiomp5md.dll";
                    }
                    databasePath = Properties.Settings.Default.DatabaseFile_teltetor;

                    // As for galralia and MSB, the default database is built only when the executable
                    // setting is not empty.
                    if ("" == databasePath && "" != Properties.Settings.Default.teltetorExecutable.Trim())
                    {
                        databasePath = Path.Combine(Path.GetDirectoryName(Properties.Settings.Default.teltetorExecutable), ".." + Path.DirectorySeparatorChar + "Syntax" + Path.DirectorySeparatorChar + "database_teltetor.in");
                    }

                    if ("" != databasePath)
                    {
                        // teltetor takes double-dash options, while galralia and MSB take
                        // single-dash ones.
                        databaseCommand = "--database " + Path.GetFileName(databasePath);
                    }

                    filesToTransfer = condorInputFileName + "," + dllPath + "," + databasePath + "," + licensePath;

                    // The input file comes last, as a positional .in argument after
                    // --noautooutdir.
                    commands = " \" " + additionalCommandLineArgument + " " + databaseCommand + " --outputdirectory " + outputFolderName + " --license " + Path.GetFileName(licensePath) + " --threads " + threadsCommand + " --noautooutdir " + baseOfInputFile + ".in \" ";

                    condorSubCommand = " \"PELREREL=\" ";

                    break;

                case InputFileType.custom:
                    // custom has no licence check and transfers no licence or DLL.
                    executablePath = Properties.Settings.Default.customExecutable;
                    databasePath = "";
                    path_out = outputFolderName;
                    if ("" != Properties.Settings.Default.DatabaseFile_custom)
                    {
                        // The leading comma lets this be appended straight after the input file;
                        // with input C:\w\in.txt and D:\db.dat, the list starts
                        // C:\w\in.txt,D:\db.dat.
                        databasePath = "," + Properties.Settings.Default.DatabaseFile_custom;
                    }
                    bool includeDate = Properties.Settings.Default.IncludeDateInOutputFolderName;

                    //Adding files in an optional additional checkout folder for Custom fileTypes
                    string filesInAdditionalFolder = "";
                    // first puts ", " only between entries. Top-level files come before top-level
                    // directories, so files a and b and folder c give "a, b, c". A configured
                    // folder that does not exist makes Directory.GetFiles throw.
                    bool first = true;
                    if ("" != Properties.Settings.Default.customAdditionalFolder)
                    {
                        string[] files = Directory.GetFiles(Properties.Settings.Default.customAdditionalFolder, "*");
                        string[] directories = Directory.GetDirectories(Properties.Settings.Default.customAdditionalFolder, "*");

                        foreach (string file_ in files)
                        {

                            if (!first)
                            {
                                filesInAdditionalFolder += ", ";
                            }
                            filesInAdditionalFolder += file_;
                            first = false;
                        }

                        //directories
                        foreach (string directory_ in directories)
                        {

                            if (!first)
                            {
                                filesInAdditionalFolder += ", ";
                            }
                            filesInAdditionalFolder += directory_;
                            first = false;
                        }
                    }

                    filesToTransfer = condorInputFileName + databasePath;
                    if ("" != filesInAdditionalFolder)
                    {
                        filesToTransfer += "," + filesInAdditionalFolder;
                    }

                    // The configured custom output folder replaces the caller's folder for
                    // transfer_output_files; path_out already took the caller's value above.
                    outputFolderName = Properties.Settings.Default.customOutputFolderName;
                    // With no custom command line the arguments stay empty. Example: "-i
                    // $INPUTFILE -v" with input C:\w\case1.dat becomes " -i case1.dat -v " inside
                    // double quotes, with every occurrence replaced.
                    if ("" != Properties.Settings.Default.customAdditionalCommandLine)
                    {
                        commands = " \" " + Properties.Settings.Default.customAdditionalCommandLine + " \" ";
                        if (commands.Contains("$INPUTFILE"))
                        {
                            commands = commands.Replace("$INPUTFILE", Path.GetFileName(condorInputFileName));
                        }
                    }
                    condorSubCommand = " \"PELREREL=\" ";
                    break;
            }

            //file existence checks
            string filePath = Path.Combine(Path.GetTempPath(), baseOfInputFile + ".sub");

            string errorMsg = "";
            string errorType = "";
            // Problems are collected so that one MissingFileException lists them all; a type
            // without a case here is written out unchecked.
            switch (inputFileType)
            {
                case InputFileType.galralia:
                case InputFileType.teltetor:
                case InputFileType.MSB:
                    if (!File.Exists(executablePath))
                    {
                        errorMsg += "Missing Executable File " + executablePath + Environment.NewLine;
                    } else
                    {
                        // The syntax and DLL checks run only when the executable exists.
                        if (!Directory.Exists(syntaxPath))
                        {
                            errorMsg = "Missing Syntax Directory " + syntaxFolder + Environment.NewLine;
                        }

                        if (!File.Exists(dllPath))
                        {
                            errorMsg += "Missing DLL File " + dllPath + Environment.NewLine;
                        }
                    }

                    // An empty database path fails File.Exists and is reported as missing.
                    if (!File.Exists(databasePath))
                    {
                        errorMsg += "Missing Database File " + databasePath + Environment.NewLine;
                    }

                    if (!File.Exists(condorInputFileName))
                    {
                        errorMsg += "Missing HTCondor Input File " + condorInputFileName + Environment.NewLine;
                    }

                    // The licence file is required here even for galralia and teltetor, where its absence
                    // skipped the validity check above.
                    if (!File.Exists(licensePath))
                    {
                        errorMsg += "Missing License File " + licensePath + Environment.NewLine + "If you don’t have a license file yet, you can generate one using evtalio." + Environment.NewLine + "Please contact support@simulation-vendor.example if you need further help." + Environment.NewLine;
                    }

                    if ("" != errorMsg)
                    {
                        // These labels are used only in the message text.
                        switch (inputFileType)
                        {
                            case InputFileType.MSB:
                                errorType = "pelrerel.MSB";
                                break;
                            case InputFileType.teltetor:
                                errorType = "pelrerel++";
                                break;
                            case InputFileType.galralia:
                                errorType = "pelrerel3";
                                break;
                        }
                        throw new MissingFileException("The following file(s) for file type " + errorType + " are missing: " 
                            + Environment.NewLine + Environment.NewLine + errorMsg 
                            + Environment.NewLine + "Please specify the relevant path(s) under \"Tools\" -> \"Options\".", inputFileType);
                    }
                    break;
                // QCL checks its DLL path as a directory and skips the licence and database
                // checks.
                case InputFileType.QCL:
                    if (!File.Exists(executablePath))
                    {
                        errorMsg = "Missing Executable File " + executablePath + Environment.NewLine;
                    }

                    if (!Directory.Exists(dllPath))
                    {
                        errorMsg += "Missing DLL File " + dllPath + Environment.NewLine;
                    }

                    if ("" != errorMsg)
                    {
                        throw new MissingFileException("The following file(s) for file type pelrerel.QCL are missing: "
                            + Environment.NewLine + errorMsg
                            + Environment.NewLine + Environment.NewLine + "Please specify the relevant path(s) under \"Tools\" -> \"Options\"."
                            , inputFileType
                            );
                    }
                    break;
                // custom requires only the executable.
                case InputFileType.custom:
                    if (!File.Exists(executablePath))
                    {
                        errorMsg = "Missing Executable File " + executablePath + Environment.NewLine;
                    }

                    if ("" != errorMsg)
                    {
                        throw new MissingFileException("The following file(s) for file type Custom are missing: "
                            + Environment.NewLine + errorMsg
                            + Environment.NewLine + Environment.NewLine + "Please specify the relevant path(s) under \"Tools\" -> \"Options\"."
                            , inputFileType
                            );
                    }
                    break;
            }

            // The debug text shows the detection keyword, pool settings, paths and arguments; the
            // slot count is whatever getCurrentPoolConfig last stored.
            if (Properties.Settings.Default.DebugOutput)
            {
                switch (inputFileType)
                {
                    case InputFileType.galralia:
                        debugOutput += ">Input file seems to be for pelrerel³ (keyword '" + Properties.Settings.Default.nn3Identifier + "' found)" + Environment.NewLine;
                        break;
                    case InputFileType.teltetor:
                        debugOutput += ">Input file seems to be for pelrerel++ (keyword '" + Properties.Settings.Default.teltetorIdentifier + "' found)" + Environment.NewLine;
                        break;
                    case InputFileType.MSB:
                        debugOutput += ">Input file seems to be for pelrerel.MSB (keyword '" + Properties.Settings.Default.MSBIdentifier + "' found)" + Environment.NewLine;
                        break;
                    case InputFileType.QCL:
                        debugOutput += ">Input file seems to be for pelrerel.QCL (keyword '" + Properties.Settings.Default.QCLIdentifier + "' found)" + Environment.NewLine;
                        break;
                    case InputFileType.custom:
                        debugOutput += ">Input file seems to be for custom executable (keyword '" + Properties.Settings.Default.customIdentifier + "' found)" + Environment.NewLine;
                        break;
                }

                debugOutput += ">Hostname of HTCondor Master : " + Properties.Settings.Default.CondorMasterHostName + Environment.NewLine;
                debugOutput += ">Name of HTCondor Pool       : " + Properties.Settings.Default.CondorPoolName + Environment.NewLine;
                debugOutput += ">" + "# of maximum available slots: " + Properties.Settings.Default.CondorDefaultMaxExe + Environment.NewLine;
                debugOutput += ">AllowedCondorInstances      : " + Properties.Settings.Default.CondorLimitedInstancesArgument + Environment.NewLine;
                debugOutput += ">Original input file         : " + condorInputFileName                               + Environment.NewLine;
                debugOutput += ">Simulation output folder    : " + path_out                                            + Environment.NewLine;
                debugOutput += ">Working input file          : " + condorInputFileName     + Environment.NewLine;
                debugOutput += ">Working directory           : " + path_out + Environment.NewLine;
                debugOutput += ">Executable                  : " + executablePath                                         + Environment.NewLine;
                debugOutput += ">Command line parameters     : " + commands                                        + Environment.NewLine;
                debugOutput += ">evtalio version         : " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + Environment.NewLine;
            }

            try
            {
                // The right side reads condorSubCommand, still holding the environment value,
                // before the variable is overwritten with the whole submit description. Log and
                // Error share base_condor.log and Output is base.log, so base run7 gives
                // run7_condor.log and run7.log. CondorLimitedInstancesArgument is inserted as a
                // raw line.
                condorSubCommand = "# submit pelrerel-job \n "
                   + "executable = " + executablePath + " \n "
                   + "arguments = " + commands + " \n "
                   + Properties.Settings.Default.CondorLimitedInstancesArgument + " \n"
                   + "transfer_input_files = " + filesToTransfer + " \n "
                   + "environment = " + condorSubCommand + " \n "
                   + "log = " + baseOfInputFile + "_condor.log" + " \n "
                   + "Output = " + baseOfInputFile + ".log" + " \n "
                   + "Error = " + baseOfInputFile + "_condor.log" + " \n "
                   + "should_transfer_files = YES" + " \n "
                   + "transfer_output_files = " + outputFolderName + "\n "
                   + "when_to_transfer_output = ON_EXIT" + " \n "
                   + "queue" + " \n"
                   ;

                if (Properties.Settings.Default.DebugOutput)
                {
                    debugOutput += ">condorSubCommand : " + condorSubCommand + Environment.NewLine; //debug of condor-command
                }
                // StreamWriter creates or overwrites the temp .sub file, so inputs with the same
                // base name share one path and the later write wins. Any exception while building
                // or writing is swallowed, so the debug text is returned even when no file was
                // written.
                StreamWriter conf = new StreamWriter(filePath);
                conf.Write(condorSubCommand);
                conf.Close();
            }
            catch
            {
                //do nothing	
            }

            return debugOutput;
        }
        /// <summary>
        /// Returns the tool's standard output. With the emergency switch on, it returns an empty
        /// string without starting anything, and the callers read that as no data.
        /// </summary>
        public static string RunExe(string exepath_, string[] arguments_) 
        {
            if (Properties.Settings.Default.CondorEmergencySwitchOff)
            {
                return "";
            }

            var cmd = Medallion.Shell.Command.Run(exepath_, arguments_, options =>
            {
                options.Timeout(new TimeSpan(0, 0, 5)); //5 seconds
            });

            string output = "";
            try
            {
                // Reading Result waits for the process; a non-zero exit becomes an
                // HTCondorRunException carrying standard error, which is not caught here.
                var result = cmd.Result;
                if (result.Success)
                {
                    output = result.StandardOutput;
                }
                else
                {
                    throw new HTCondorRunException(result.StandardError);
                }
            }
            catch (TimeoutException ex)
            {
                // One timeout latches the switch on in the settings, so later calls from every
                // query return empty at once; nothing here turns it off again.
                Properties.Settings.Default.CondorEmergencySwitchOff = true;
                throw new HTCondorTimeoutException(ex.Message);
            }
            return output;
        }
    }
}
