/*
 * Assembles the HTCondor job data for a user-configured custom executable entirely from
 * application settings. The constructor chooses the executable and output name. It collects the
 * optional database and the top-level entries of an extra folder into the comma-separated
 * InputParameter. It then builds Arguments from the custom command line, with the input file name
 * substituted. CheckFiles then verifies only that the executable exists.
 */
using System;
using System.IO;
using evtalio.HTCondorService.Exceptions;
using evtalio.RemoteExecutionService;

namespace evtalio.HTCondorService
{
    internal class HTCondorSubCommandCustom : HTCondorSubCommand
    {

        public HTCondorSubCommandCustom(string executerOutputFolder, string inputFileNameWithExtension, string condorInputFileName, string argumentThreads) : base(executerOutputFolder, inputFileNameWithExtension, condorInputFileName, argumentThreads)
        {
            ExecutableFileName = Properties.Settings.Default.CustomExecutable;
            // The output the user names in the options (transfer_output_files); without one, the custom executable
            // is taken to name its output after the input file.
            TransferOutputFiles = Properties.Settings.Default.CustomOutputFolderName != "" ? Properties.Settings.Default.CustomOutputFolderName
                : Path.GetFileNameWithoutExtension(inputFileNameWithExtension);
            
            // The leading comma lets the database path be appended directly to InputParameter; an
            // empty setting adds nothing.
            DbFileName = "";
            if (Properties.Settings.Default.DatabaseFile_custom != "")
            {
                DbFileName = "," + Properties.Settings.Default.DatabaseFile_custom;
            }         
            
            string additionalFilesParameter = "";
            bool firstParameter = true;
            // Only the folder's direct files and then its direct subdirectories are listed,
            // separated by ", ". Example: files a.txt and b.txt plus subfolder lib give "F\a.txt,
            // F\b.txt, F\lib".
            if (Properties.Settings.Default.CustomAdditionalFolder != "")
            {
                var files = Directory.GetFiles(Properties.Settings.Default.CustomAdditionalFolder, "*");
                var subdirs = Directory.GetDirectories(Properties.Settings.Default.CustomAdditionalFolder, "*");
                foreach (var filename in files)
                {
                    if (!firstParameter)
                    {
                        additionalFilesParameter += ", ";
                    }
                    additionalFilesParameter += filename;
                    firstParameter = false;
                }
                foreach (var dirname in subdirs)
                {
                    if (!firstParameter)
                    {
                        additionalFilesParameter += ", ";
                    }
                    additionalFilesParameter += dirname;
                    firstParameter = false;
                }
            }

            // Example: input C:\j\job.sub, database setting D.xml and the folder above give
            // "C:\j\job.sub,D.xml,F\a.txt, F\b.txt, F\lib".
            InputParameter = CondorInputFileName + DbFileName;
            if ("" != additionalFilesParameter)
            {
                InputParameter = InputParameter + "," + additionalFilesParameter;
            }

            // Without a custom command line, Arguments stays empty. The shared additionalArguments
            // from the base class are not used by this command.
            if ("" != Properties.Settings.Default.CustomAdditionalCommandLine)
            {
                Arguments = " \" " + Properties.Settings.Default.CustomAdditionalCommandLine + " \" ";
                //replace input file placeholder, if exists
                if (Arguments.Contains("$INPUTFILE"))
                {
                    // Example: $INPUTFILE with condor input C:\jobs\run.sub becomes run.sub; every
                    // occurrence is replaced.
                    Arguments = Arguments.Replace("$INPUTFILE",Path.GetFileName(CondorInputFileName));
                }
            }
        }

        /// <summary>
        /// Checks, if all files are accessible, that are needed to create and start the HTCondor job. If something is wrong, it returns a String containing a corresponding error message.
        /// </summary>
        /// <returns></returns>
        public override string CheckFiles(string condorInputFileName)
        {
            // No database, license or HTCondor input file check is made here. An empty string
            // means nothing is missing.
            string missingFiles = "";
            if (!File.Exists(ExecutableFileName))
            {
                missingFiles = "Missing Executable File " + ExecutableFileName + Environment.NewLine;
            }

            return missingFiles;
        }

        public override string InputFileDebugInfo()
        {
            return ">Input file seems to be for custom executable (keyword '" + Properties.Settings.Default.IdentifierCustom + "' found)" + Environment.NewLine;
        }
    }
}
