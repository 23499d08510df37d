/*
 * Prepares and starts an external simulator process on the local machine for the current input
 * file. AllResourceFilesPresent detects the input file type if it is still unknown, looks up the
 * executable, database and license paths configured for that type, and throws MissingFileException
 * listing every missing file at once. GoLocal refuses to start while Result is not Idle, then
 * detects and validates the type, chooses the output folder (new, emptied or numbered), places the
 * working input file, and builds the executable path and command line for that type from Settings.
 * It can also copy a database, an extra folder or the executable and its DLLs into the output or
 * working folder. Finally it redirects stdout and stderr to ProcDataReceived, hooks ProcExited,
 * starts the process and sets result to Running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using evtalio.Exceptions;
using evtalio.Properties;
using NLog;

namespace evtalio
{
    /// <summary>
    /// A child of <see cref="TheExecutorBase" /> which runs simulations locally.
    /// </summary>
    public class TheExecutorLocal : TheExecutorBase
    {
        /// <summary>
        /// Used only to record copy failures that are caught and then ignored, so the run goes on
        /// without the copied file.
        /// </summary>
        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// This class solely runs pelrerel simulations locally.
        /// </summary>
        /// <param name="synchronizeInvoke">GUI main window.</param>
        public TheExecutorLocal(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
        }


        /// <summary>
        /// Copies all files from the source directory to the target directory (recursively).
        /// </summary>
        /// <param name="source">Source directory.</param>
        /// <param name="target">Target directory.</param>
        private void CopyFilesRecursively(DirectoryInfo source, DirectoryInfo target) {
            // Subfolders are handled first: each one is created under target with the same name
            // and filled by a recursive call, so the whole tree is mirrored.
            foreach (DirectoryInfo dir in source.GetDirectories()) {
                CopyFilesRecursively(dir, target.CreateSubdirectory(dir.Name));
            }

            foreach (FileInfo file in source.GetFiles()) {
                // FileInfo.CopyTo without an overwrite flag throws IOException if the file already
                // exists in the target, which ends the whole recursive copy at that point; the
                // caller catches it.
                file.CopyTo(Path.Combine(target.FullName, file.Name));
            }
        }


        /// <summary>
        /// Check all licenses for validity.
        /// </summary>
        /// <returns><c>true</c>, if al licenses are valid, otherwise <c>false</c>.</returns>
        public bool AllLicensesValid()
        {
            return true;
        }


        /// <summary>
        /// Check if all required files for running the simulation exists.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="MissingFileException">Throws exception if any file is missing.</exception>
        public bool AllResourceFilesPresent()
        {
            // A SortedSet is used, so identical messages are listed once and the list comes out in
            // alphabetical order rather than in the order of the checks.
            SortedSet<string> notFound = new SortedSet<string>(); 
            // All four paths start empty; a type whose case does not set one keeps the empty
            // string, and the checks below treat that differently per file kind.
            string mainAppPath = "";
            string databasePath = "";
            string licenseFileFullPath = "";
            string mainExePath = "";

            // The type of the current input file is detected here, before the checks below use it.
            if (pelrerelVersion == InputFileType.Unknown)
                pelrerelVersion = GetPelrerelVersion(File.ReadAllText(inputFile));

            // Maps the detected type to the Settings entries that hold its executable, database
            // and license file; only MSB, the three teltetor-run types and galralia get a database
            // path here.
            switch (PelrerelVersion)
            {
                // Also reached when detection above still finds no known type, so an unreadable or
                // unrecognised input file ends here with UnknownInputFileTypeException.
                case InputFileType.Unknown:
                    throw new UnknownInputFileTypeException();
                case InputFileType.MSB:
                    mainExePath = Settings.Default.MSBExecutable; // general/simple input file
                    databasePath = Settings.Default.DatabaseFile_MSB;
                    licenseFileFullPath = Settings.Default.LicenseFileMSB;
                    // The executable folder is derived only when an executable is configured;
                    // mainAppPath is read only by the database fallback of the MSBnnp and
                    // MSBnnpNgf types.
                    if (!String.IsNullOrWhiteSpace(mainExePath))
                        mainAppPath = Path.GetDirectoryName(mainExePath);
                    break;
                case InputFileType.teltetor:
                case InputFileType.MSBnnp:
                case InputFileType.MSBnnpNgf:
                    mainExePath = Settings.Default.TELTETORExeWin; // general/simple input file
                    // With no teltetor executable configured, mainAppPath and databasePath both
                    // stay empty for these three types, so only the executable and license checks
                    // below can fail.
                    if (!String.IsNullOrWhiteSpace(mainExePath)) {
                        mainAppPath = Path.GetDirectoryName(mainExePath);
                        if (PelrerelVersion == InputFileType.MSBnnp) {
                            databasePath = Settings.Default.DatabaseFile_MSB;
                            // If no MSB database is configured, it falls back to a path two levels
                            // above the executable's folder. Example: exe C:\A\B\bin\x.exe gives
                            // mainAppPath C:\A\B\bin, which leads to
                            // C:\A\pelrerel.MSB\database\Materials.xml. If building that path
                            // throws, databasePath stays empty and the database check below is
                            // skipped.
                            if (databasePath == "") {
                                try {
                                    databasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(mainAppPath)), 
                                        "pelrerel.MSB", "database", "Materials.xml");
                                } catch {

                                }

                            }
                        } else if (PelrerelVersion == InputFileType.MSBnnpNgf) {
                            // Same fallback as the MSBnnp branch above, but it points to
                            // materials.negf instead of Materials.xml.
                            databasePath = Settings.Default.DatabaseFile_MSB;
                            if (databasePath == "") {
                                try {
                                    databasePath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(mainAppPath)),
                                        "pelrerel.MSB", "database", "materials.negf");
                                } catch {

                                }

                            }
                        } else {
                            // Plain teltetor input uses its own database setting, with no fallback
                            // when that setting is empty.
                            databasePath = Settings.Default.DatabaseFile_teltetor;
                        }
                    }
                    // Set for all three teltetor-run types, whether or not an executable is
                    // configured.
                    licenseFileFullPath = Settings.Default.LicenseFilennp;
                    break;
                case InputFileType.galralia:
                    mainExePath = Settings.Default.NN3ExeWin; // general/simple input file
                    databasePath = Settings.Default.DatabaseFile_galralia;
                    licenseFileFullPath = Settings.Default.LicenseFilenn3;
                    if (!String.IsNullOrWhiteSpace(mainExePath))
                        mainAppPath = Path.GetDirectoryName(mainExePath);
                    break;
                case InputFileType.custom:
                    mainExePath = Settings.Default.CustomExecutable;
                    if (!String.IsNullOrWhiteSpace(mainExePath))
                        mainAppPath = Path.GetDirectoryName(mainExePath);
                    break;
                case InputFileType.QCL:
                case InputFileType.NEGF:
                case InputFileType.NEGFngf:
                    mainExePath = Settings.Default.NegfDefaultExe;
                    if (!String.IsNullOrWhiteSpace(mainExePath))
                        mainAppPath = Path.GetDirectoryName(mainExePath);
                    licenseFileFullPath = Settings.Default.LicenseFileNEGF;
                    break;
            }

            // check all components for existence.
            switch (PelrerelVersion)
            {
                // Each of these five types has its executable, database and license checked; each
                // failure adds one message line to notFound.
                case InputFileType.galralia:
                case InputFileType.teltetor:
                case InputFileType.MSB:
                case InputFileType.MSBnnp:
                case InputFileType.MSBnnpNgf:
                    // File.Exists returns false for an empty path, so an empty executable setting
                    // is reported as missing, with an empty file name in the message.
                    if (!File.Exists(mainExePath))
                        notFound.Add("Missing Executable File " + mainExePath + Environment.NewLine);
                    // Unlike the executable and license, an empty database path is not an error;
                    // the check runs only when a path is set.
                    if (!("" == databasePath) && !File.Exists(databasePath))
                        notFound.Add("Cannot find specified database file " + databasePath + Environment.NewLine);
                    // An empty license setting is reported as missing as well, because File.Exists
                    // returns false for an empty string.
                    if (!File.Exists(licenseFileFullPath))
                        notFound.Add("Missing License File " + licenseFileFullPath + Environment.NewLine +
                            "If you don’t have a license file yet, you can generate one using evtalio."
                            + Environment.NewLine + "Please contact support@simvendor.example if you need further help."
                            + Environment.NewLine);
                    break;
                // For these types only the executable is checked, so the license path set in the
                // first switch has no effect on the result.
                case InputFileType.QCL:
                case InputFileType.NEGF:
                case InputFileType.NEGFngf:
                    if (!File.Exists(mainExePath))
                        notFound.Add("Missing Executable File " + mainExePath + Environment.NewLine);
                    break;
                case InputFileType.custom:
                    if (!File.Exists(mainExePath))
                        notFound.Add("Missing Executable File " + mainExePath + Environment.NewLine);
                    break;
            }
            // All problems are gathered first and thrown together, with the type and the input
            // file name without extension, so the user sees every missing file in one message.
            if (notFound.Count > 0)
            {
                throw new MissingFileException(notFound, PelrerelVersion, Path.GetFileNameWithoutExtension(inputFile));
            }
            // The method returns true or throws; types that match no case in either switch, such
            // as the database file types, pass without any check.
            return true;
        }


        /// <summary>
        /// Removes specific arguments (cloud and HTCondor) from the command line that are relevant for web services only.
        /// </summary>
        /// <returns>The command line without garbage input.</returns>
        private static string GetCensoredAdditionalArguments()
        {
            // The long forms are removed before the short ones. Example: "--condor -x" becomes "
            // -x"; removing "-condor" first would leave a stray "-" behind. Matching is plain
            // substring replacement anywhere in the string.
            return Settings.Default.AdditionalCommandLineArguments.Replace("--condor", "").Replace("-condor", "")
                        .Replace("--cloud", "").Replace("-cloud", "");
        }


        /// <summary>
        /// Starts a client-side (local) simulation. The specified input file is run by either pelrerel++, pelrerel³, pelrerel.MSB executable or a custom executable as configured in settings.
        /// </summary>
        /// <param name="newsimpath">Output folder for simulation.</param>
        /// <param name="fromsweep">Is the simulation a sweep?</param>
        public void GoLocal(string newsimpath, bool fromsweep)
        {
            {
                // These argument pieces are assigned only inside the switch case that needs them;
                // each piece ends with a space so pieces can be joined directly.
                string execparam, licparam, dbparam, dbfile, idbarg, odwarg, outdirarg, inpfarg;
                string exec_licpath = "";
                string licfilevar = "";

                // check if another simulation runs
                if (Result != ExRes.Idle)
                    throw new Exception("Simulation already running");

                // Per-run state is replaced before anything that can throw, so the catch block at
                // the end appends its error text to this run's output buffer.
                outputList = new System.Text.StringBuilder(256);
                success = false;
                proc = new Process();

                // simPath is cleared so that a failure before the output folder is chosen leaves
                // no folder from an earlier run in place.
                simPath = "";
                // mm_dbfilevar holds the galralia database and mm_dbfile the MSB one; each case
                // below reads only the setting that belongs to its type.
                string mm_dbfilevar = "";
                string mm_dbfile = "";

                // get database and license files from settings.
                mm_dbfilevar = Settings.Default.DatabaseFile_galralia;
                mm_dbfile = Settings.Default.DatabaseFile_MSB;
                // Starts with the teltetor database setting; the MSBnnp and MSBnnpNgf cases
                // replace it with the MSB database or a derived fallback.
                string DatabaseFileTeltetor = Settings.Default.DatabaseFile_teltetor;
                string mm_dbfile_negf = Settings.Default.DatabaseFile_NEGFdefault;

                // licfilevar is the galralia license; the other three license settings are kept in
                // the variables that follow.
                licfilevar = Settings.Default.LicenseFilenn3;
                string licfilevarnnp = Settings.Default.LicenseFilennp;
                string licfilemsb = Settings.Default.LicenseFileMSB;
                string licfileNegf = Settings.Default.LicenseFileNEGF;

                // get maximum number for number of threads to be used
                string numberOfThreads = "";
                // A limit of 0 leaves numberOfThreads empty, and then no --threads argument is
                // passed to any executable.
                if ( Settings.Default.MaxThreadsPerSim != 0 )
                {
                    numberOfThreads = Settings.Default.MaxThreadsPerSim.ToString();
                }

                // Read once here and appended to the command line of every type except custom,
                // which builds its own arguments.
                string adcmdPars = GetCensoredAdditionalArguments();
                try
                {
                    // autodetect input file/pelrerel version from input file (galralia, teltetor, or pelrerel.MSB).
                    if ( pelrerelVersion == InputFileType.Unknown )
                    {
                        // The detected type is stored in the field, so later code in this run and
                        // later calls skip detection for the same input.
                        pelrerelVersion = GetPelrerelVersion(File.ReadAllText(inputFile));
                        if (pelrerelVersion == InputFileType.Unknown)
                        {
                            throw new UnknownInputFileTypeException();
                        }
                    }

                    // Database and keyword file types are recognised but cannot be run;
                    // InputFileTypeDisplay is indexed by the enum value to name the kind of file
                    // in the message.
                    if (pelrerelVersion == InputFileType.Unknown || pelrerelVersion == InputFileType.nnkw
                        || pelrerelVersion == InputFileType.nn3db || pelrerelVersion == InputFileType.nnpdb
                        || pelrerelVersion == InputFileType.MSBdb || pelrerelVersion == InputFileType.MSBdbNgf)
                        throw new Exception("The file you want to run is not an input file. It seems you tried to run a "
                            + InputFileTypeDisplay[(int)pelrerelVersion]);

                    // A custom run needs an executable because its FileName is taken directly from
                    // this setting; whitespace alone counts as unset.
                    if (pelrerelVersion == InputFileType.custom && Settings.Default.CustomExecutable.Trim() == "")
                        throw new Exception("Cannot run " + InputFileTypeDisplay[(int)pelrerelVersion] + 
                            " without an executable. Please specify one in Tools -> Options -> Custom executable");

                    

                    // check if output directory already exists
                    // set the processor and parameters to be used later
                    string dateextension = CalcDateExtension();
                    // Both operands are always evaluated because of the non-short-circuit "|". For
                    // a sweep, newsimpath is appended to SimOutput as a string, not joined as a
                    // path.
                    if ((newsimpath == "") | fromsweep)
                    {
                        // Example: SimOutput "D:\out\", newsimpath "sweep1", input "dev.in" gives
                        // D:\out\sweep1\dev plus the date extension; with an empty newsimpath it
                        // is D:\out\dev plus the extension.
                        simPath = Path.Combine(Settings.Default.SimOutput + newsimpath,
                            Path.GetFileNameWithoutExtension(inputFile) + dateextension);
                    }
                    else
                    {
                        // A non-empty path from a run that is not a sweep is used as the parent
                        // folder itself, without SimOutput.
                        simPath = Path.Combine(newsimpath, Path.GetFileNameWithoutExtension(inputFile) + dateextension);
                    }

                    // An existing output folder is emptied, reused as it is, or replaced by a
                    // numbered sibling, depending on the two overwrite settings.
                    if (Directory.Exists(simPath))
                    {
                        // Emptying needs both settings; with overwrite on and clean off, old files
                        // stay in the folder and the new run writes among them.
                        if (Settings.Default.OverwriteSimulationOutput && Settings.Default.CleanOverwriteSimOut)
                        {
                            OutputControl openedOC = OptionsForm.MainFormReference.getCurrentOutputControl();
                            {
                                // The view's current folder and selection are saved so they can be
                                // put back once the folder has been emptied, whether or not the
                                // deletion succeeded.
                                string old_outputfolder = openedOC.graphControl1.outputFolderView1.OutputFolder;
                                string old_selected = openedOC.graphControl1.outputFolderView1.SelectedFolder;

                                // The view is only redirected when the file selected in the
                                // simulation folder view lies inside the folder that is about to
                                // be emptied.
                                if (openedOC.graphControl1.simulationFolderView1.SelectedFile.Contains(simPath))
                                {
                                    openedOC.graphControl1.outputFolderView1.OutputFolder = "\0$1$*?";
                                }

                                string msg = "";
                                try
                                {

                                    // Only the contents are removed: every file, then every
                                    // subfolder with all it holds; simPath itself stays and is
                                    // reused.
                                    DirectoryInfo di = new DirectoryInfo(simPath);
                                    foreach (FileInfo file in di.EnumerateFiles())
                                    {
                                        file.Delete();
                                    }
                                    foreach (DirectoryInfo dir in di.EnumerateDirectories())
                                    {
                                        dir.Delete(true);
                                    }
                                } catch (Exception exio) {
                                    // A failed deletion is reported in a message box and the run
                                    // still goes ahead in the partly emptied folder.
                                    msg = exio.ToString();
                                    System.Windows.Forms.MessageBox.Show("Cleaning of output directory failed. Please delete content manually." + Environment.NewLine +
                                        "Debug info: " + msg,
                                        "Overwrite & Clean simulation output", System.Windows.Forms.MessageBoxButtons.OK, 
                                        System.Windows.Forms.MessageBoxIcon.Hand);
                                }


                                // Restored after the try and catch, so the view gets its old
                                // folder back on both paths.
                                openedOC.graphControl1.outputFolderView1.OutputFolder = old_outputfolder;
                                openedOC.graphControl1.outputFolderView1.SelectedFolder = old_selected;
                            }
                        }

                        // With overwrite off, the first free numbered name is used. Example: if
                        // run and run(1) exist, n stops at 2 and the output goes to run(2).
                        if (!Settings.Default.OverwriteSimulationOutput)
                        {
                            int n = 1;
                            while ( Directory.Exists(simPath + "(" + n.ToString() + ")") )
                                n++;

                            simPath = Path.Combine(new string[] { simPath + "(" + n.ToString() + ")" });
                        }
                    }

                    // The log file is named after the copied input file inside simPath. This
                    // happens before the teltetor types switch back to the original input, so their log
                    // still lives in the output folder.
                    workingInputFile = Path.Combine(simPath, Path.GetFileName(inputFile));
                    // Example: input C:\in\dev.in with simPath D:\out\dev_x gives log file
                    // D:\out\dev_x\dev.log.
                    logFile = workingInputFile;
                    logFile = Path.ChangeExtension(logFile, ".log");

                    // do not copy (exe) and input file since gid unhappy about that
                    if (pelrerelVersion == InputFileType.teltetor || PelrerelVersion == InputFileType.MSBnnp || PelrerelVersion == InputFileType.MSBnnpNgf)
                        workingInputFile = inputFile;

                    // Created here for a new or numbered folder; an emptied folder already exists
                    // and is left as it is.
                    if (!Directory.Exists(simPath)) Directory.CreateDirectory(simPath);

                    // copy the input file into the output folder and make it writable
                    if (pelrerelVersion != InputFileType.teltetor && pelrerelVersion != InputFileType.MSBnnp && PelrerelVersion != InputFileType.MSBnnpNgf)
                    {
                        // The comparison ignores case, so an input file that already lies in the
                        // output folder is not copied onto itself.
                        if (string.Compare(inputFile, workingInputFile, true) != 0)
                            File.Copy(inputFile, workingInputFile, true);
                        // Only the read-only bit is cleared; every other attribute of the working
                        // copy is kept.
                        if ((File.GetAttributes(workingInputFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            File.SetAttributes(workingInputFile, File.GetAttributes(workingInputFile) & ~FileAttributes.ReadOnly);
                    }

                    // Each case sets FileName and Arguments for one executable; the flag names,
                    // their order and the quoting differ between the executables.
                    switch (pelrerelVersion)
                    {
                        case InputFileType.galralia:
                            execparam = "--license";
                            dbparam = "--database";

                            // An empty license or database setting drops both the flag and its
                            // value, so the executable falls back to its own default.
                            if (licfilevar == "")
                            {
                                licparam = "";
                            }
                            else
                            {
                                licparam = execparam + " " + "\"" + licfilevar + "\" ";
                            }

                            if (mm_dbfilevar == "")
                            {
                                dbfile = "";
                            }
                            else
                            {
                                dbfile = dbparam + " " + "\"" + mm_dbfilevar + "\" ";
                            }

                            // The same variable is reused, now holding the complete flag, padded
                            // with spaces on both sides.
                            if (numberOfThreads != "")
                                numberOfThreads = " --threads " + numberOfThreads + " ";

                            if (!File.Exists(Settings.Default.NN3ExeWin)) 
                                throw new Exception("pelrerel3 executable not found (Tools => Options => Simulation => ...  executable file:");
                            
                            // Only the galralia executable is turned into an absolute path; the
                            // other types use the setting exactly as written.
                            proc.StartInfo.FileName = Path.GetFullPath(Settings.Default.NN3ExeWin);
                            // Example: arguments -x, license L, database D and 4 threads give: -x
                            // --license "L" --inputfile "W" --database "D"  --threads 4
                            // --outputdirectory "S followed by the closing part appended below.
                            proc.StartInfo.Arguments = adcmdPars + " " + licparam
                                + "--inputfile " + "\"" + workingInputFile + "\" " + dbfile
                                + numberOfThreads 
                                + "--outputdirectory " + "\"" + simPath;
                            if (Path.DirectorySeparatorChar == '\\')
                            {
                                // On Windows this appends two backslashes and a quote. Under the
                                // usual Windows argument parsing rules, two backslashes before a
                                // closing quote become one literal backslash, so the executable
                                // receives the output folder ending in a single backslash.
                                proc.StartInfo.Arguments += "\\\\\"";
                            }
                            else
                            {
                                proc.StartInfo.Arguments += "\"";
                            }
                            break;
                        case InputFileType.teltetor:
                        case InputFileType.MSBnnp:
                        case InputFileType.MSBnnpNgf:
                            execparam = "--license";
                            dbparam = "--database";
                            if (licfilevarnnp == "")
                            {
                                licparam = "";
                            }
                            else
                            {
                                // The teltetor, MSBnnp and MSBnnpNgf types all use the teltetor
                                // license setting, whichever input type was detected.
                                licparam = execparam + " " + "\"" + licfilevarnnp + "\" ";
                            }
                            if (PelrerelVersion == InputFileType.MSBnnp) {
                                DatabaseFileTeltetor = Settings.Default.DatabaseFile_MSB;
                                if (DatabaseFileTeltetor == "") {
                                    try {
                                        // Three GetDirectoryName calls starting from the
                                        // executable file reach the same folder as the two calls
                                        // on mainAppPath in AllResourceFilesPresent. If the
                                        // executable lies too close to a drive root, a null folder
                                        // makes Path.Combine throw and the empty value means no
                                        // --database argument.
                                        DatabaseFileTeltetor = Path.Combine(Path.GetDirectoryName(
                                        Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.TELTETORExeWin))), 
                                        "pelrerel.MSB", "database", "Materials.xml");
                                    } catch {
                                        
                                    }

                                }
                            } else if (PelrerelVersion == InputFileType.MSBnnpNgf) {
                                DatabaseFileTeltetor = Settings.Default.DatabaseFile_MSB;
                                if (DatabaseFileTeltetor == "") {
                                    try {
                                        DatabaseFileTeltetor = Path.Combine(Path.GetDirectoryName(
                                        Path.GetDirectoryName(Path.GetDirectoryName(Settings.Default.TELTETORExeWin))), 
                                        "pelrerel.MSB", "database", "materials.negf");
                                    } catch {
                                        
                                    }

                                }
                            }
                            // For plain teltetor input an empty database setting likewise means no
                            // --database flag at all.
                            if (DatabaseFileTeltetor == "")
                                dbfile = "";
                            else
                                dbfile = dbparam + " " + "\"" + DatabaseFileTeltetor + "\" ";

                            outdirarg = "--outputdirectory " + "\"" + simPath;
                            // A trailing backslash in simPath is doubled so it does not escape the
                            // closing quote. Example: D:\out\ becomes "D:\out\\" on the command
                            // line.
                            if (Path.DirectorySeparatorChar == '\\' && (simPath[simPath.Length - 1] == '\\'))
                            {
                                outdirarg += '\\';
                            }
                            outdirarg += "\" ";

                            if (numberOfThreads != "")
                            {
                                numberOfThreads = " --threads " + numberOfThreads + " ";
                            }

                            if (!File.Exists(Settings.Default.TELTETORExeWin)) 
                                throw new Exception("pelrerel++ executable not found (Tools => Options => Simulation => ...  executable file:");

                            proc.StartInfo.FileName = Settings.Default.TELTETORExeWin;
                            // The input file comes last as a plain argument after --noautooutdir,
                            // not behind an --inputfile flag.
                            proc.StartInfo.Arguments = adcmdPars + " " + licparam
                                + dbfile 
                                + numberOfThreads
                                + outdirarg + "--noautooutdir " + '\"' + workingInputFile + "\"";
                            break;

                        case InputFileType.MSB:
                            // This executable takes single-dash flags, unlike the double-dash
                            // flags used for galralia and teltetor.
                            execparam = "-license";
                            dbparam = "-database";

                            if (licfilemsb == "")
                            {
                                licparam = "";

                            }
                            else
                            {
                                licparam = execparam + " " + "\"" + licfilemsb + "\" ";
                            }

                            if (mm_dbfile == "")
                            {
                                // With no MSB database setting, ..\Materials.xml is passed; it is
                                // relative to the working directory, which by default is the
                                // executable's folder, so it points to Materials.xml in the folder
                                // above it.
                                dbfile = dbparam + " " + "\"" + ".." + Path.DirectorySeparatorChar + "Materials.xml\" ";
                            }
                            else
                            {
                                dbfile = dbparam + " " + "\"" + mm_dbfile + "\" ";
                            }


                            if (!File.Exists(Settings.Default.MSBExecutable)) 
                                throw new Exception("pelrerel.MSB executable not found (Tools => Options => Simulation => ...  executable file:");
                            
                            proc.StartInfo.FileName = Settings.Default.MSBExecutable;
                            // Unlike the other types, the additional arguments come last here, and
                            // no thread limit is passed.
                            proc.StartInfo.Arguments = licparam
                                + "-inputfile " + "\"" + workingInputFile + "\" "
                                + "-outputdirectory " + "\"" + simPath + "\" " 
                                + dbfile + adcmdPars;
                            // With debug output on, -d is placed in front of all other arguments.
                            if (Settings.Default.DebugOutput)
                                proc.StartInfo.Arguments = "-d " + proc.StartInfo.Arguments;
                            break;

                        case InputFileType.QCL:
                        case InputFileType.NEGF:
                        case InputFileType.NEGFngf:
                            if (!File.Exists(Settings.Default.NegfDefaultExe))
                                throw new Exception("pelrerel.NEGF executable not found (Tools => Options => Simulation => ...  executable file:");

                            proc.StartInfo.FileName = Settings.Default.NegfDefaultExe;
                            // The old style uses named flags; the new style clears every flag name
                            // and thread argument, so the executable gets its values by position:
                            // input, output folder, database, license, then the additional
                            // arguments.
                            if (Settings.Default.UsePPVrsnOfNegfExe) {
                                // old style cmd line parsing
                                execparam = "--license ";
                                dbparam = "--database ";
                                if (numberOfThreads != "")
                                {
                                    numberOfThreads = " --threads " + numberOfThreads + " ";
                                }

                                licparam = "";
                                dbfile = "";

                                outdirarg = "--outputdirectory ";
                                inpfarg = "--inputfile ";
                            } else {
                                // new style cmd line parsing
                                execparam = "";
                                dbparam = "";
                                numberOfThreads = "";

                                licparam = "";
                                dbfile = "";

                                outdirarg = "";
                                inpfarg = "";
                            }
                            
                            
                            idbarg = "";

                            // The database is also copied into the output folder, but the argument
                            // keeps pointing to the original path; a failed copy is only logged.
                            if (mm_dbfile_negf != "")
                            {
                                idbarg = "\"" + mm_dbfile_negf + "\"";
                                dbfile = dbparam + idbarg + " ";
                                try {
                                    string new_dbfile = Path.Combine(simPath, Path.GetFileName(mm_dbfile_negf));
                                    File.Copy(mm_dbfile_negf, new_dbfile, true);
                                } catch ( Exception ex_dbfcpy ) {
                                    logger.Error(ex_dbfcpy, "Tried to do something but failed.");
                                }
                            } else {
                                idbarg = "";
                                dbfile = "";
                            }

                            if (licfileNegf == "")
                            {
                                licparam = "";
                            }
                            else
                            {
                                // With the old style this yields --license "L" ; with the new
                                // style only the quoted path "L" .
                                odwarg = execparam + "\"" + licfileNegf + "\" ";
                                licparam = odwarg;
                            }


                            // Example of the new style with database D and license L: "W" "S" "D"
                            // "L" followed by the additional arguments; without them only "W" "S"
                            // remains.
                            proc.StartInfo.Arguments = inpfarg + "\"" + workingInputFile + "\" " +
                                outdirarg + "\"" + simPath + "\" " +
                                dbfile + 
                                numberOfThreads + licparam + adcmdPars;
                            break;
                        case InputFileType.custom:
                            proc.StartInfo.FileName = Settings.Default.CustomExecutable;

                            inpfarg = "";
                            // With no custom command line set, the custom executable is started
                            // without any arguments.
                            if ("" != Settings.Default.CustomAdditionalCommandLine)
                            {
                                inpfarg = Settings.Default.CustomAdditionalCommandLine;

                                // Every occurrence of the placeholder is replaced by the quoted
                                // working input file; nothing else in the custom line is changed.
                                if (inpfarg.Contains("$INPUTFILE"))
                                {
                                    inpfarg = inpfarg.Replace("$INPUTFILE", "\"" + workingInputFile + "\"");
                                }
                            }
                            proc.StartInfo.Arguments = inpfarg;
                            break;

                    }

                    // The working directory defaults to the executable's folder. The galralia directory
                    // setting or the custom "run in output" option override that default.
                    proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(proc.StartInfo.FileName);
                    // Before this point the working directory was set to the executable's folder;
                    // galralia may move it to its configured directory and custom to the output
                    // folder, and every other type keeps the default.
                    if (pelrerelVersion == InputFileType.galralia && Settings.Default.NN3ExecDirectory != "") {
                        proc.StartInfo.WorkingDirectory = Settings.Default.NN3ExecDirectory;
                    } else if (pelrerelVersion == InputFileType.custom && 
                        Settings.Default.CustomWorkingDirectoryOutput) {
                        proc.StartInfo.WorkingDirectory = simPath;
                    }



                    // if custom executable: user might want to copy libraries into output directory, this will be done since
                    // we set the working directory appropriately
                    if (pelrerelVersion == InputFileType.custom)
                    {
                        // copy database and any files/folder to output directory and use it as working directory

                        if (Settings.Default.DatabaseFile_custom != "" ||
                            Settings.Default.CustomAdditionalFolder != "") {
                            // wdir is the working directory chosen above, so the extra files land
                            // next to the executable unless the custom run uses the output folder.
                            string wdir = proc.StartInfo.WorkingDirectory;
                            string wdir_cnew = "";

                            // The target name is set only when the database file exists; otherwise
                            // the target stays empty, File.Copy throws and the failure is only
                            // logged.
                            if (File.Exists(Settings.Default.DatabaseFile_custom)) {
                                wdir_cnew = Path.Combine(wdir, Path.GetFileName(Settings.Default.DatabaseFile_custom));
                            }

                            try {
                                // Copying without overwrite also fails when the file is already
                                // present in the working directory, for example from an earlier
                                // run in the same folder.
                                File.Copy(Settings.Default.DatabaseFile_custom, wdir_cnew);
                            } catch (Exception ex_fcpy) {
                                logger.Error(ex_fcpy, "Tried to do something but failed.");
                            }


                            if (Directory.Exists(Settings.Default.CustomAdditionalFolder))
                            {
                                // Path.Combine with a single element returns that element
                                // unchanged, so the target is the working directory itself.
                                wdir_cnew = Path.Combine(new string[] { wdir });

                                DirectoryInfo source = new DirectoryInfo(Settings.Default.CustomAdditionalFolder);
                                DirectoryInfo target = new DirectoryInfo(wdir_cnew);

                                // check if target directory is within source directory
                                if (!wdir.Contains(Settings.Default.CustomAdditionalFolder))
                                {
                                    // The containment test is a plain case-sensitive substring
                                    // match on the two path strings.
                                    try
                                    {
                                        CopyFilesRecursively(source, target);
                                    }
                                    catch (Exception ex_nocopy)
                                    {
                                        // Files copied before the failure stay in place; the run
                                        // still starts.
                                        logger.Error(ex_nocopy, "Tried to do something but failed.");
                                    }
                                }
                            }
                        }
                    }

                    // The executable's folder is also the folder searched for DLLs below when an
                    // MSB executable is copied.
                    exec_licpath = Path.GetDirectoryName(proc.StartInfo.FileName);
                    if (pelrerelVersion == InputFileType.MSB || pelrerelVersion == InputFileType.galralia)
                    {
                        //here we check if we want to copy the exe and dll's in the output dir
                        // also we replace paths to point to new location if so
                        if (Settings.Default.CopyExecutableForSimulation && Settings.Default.ShowNonworkingFeatures)
                        {
                            // Copying the executable needs both settings; when it happens
                            // ExecFiles ends up holding the new paths inside the output folder.
                            ExecFiles = new string[1];
                            ExecFiles[0] = proc.StartInfo.FileName;
                            string fnam;
                            if (pelrerelVersion == InputFileType.MSB)
                            {
                                string[] Files;
                                //in this case we need to copy the rest of the dll's
                                Files = Directory.GetFiles(exec_licpath, "*.dll");
                                // For MSB, ExecFiles holds every DLL from the executable's folder
                                // plus the executable itself, which is always placed in the last
                                // slot.
                                ExecFiles = new string[Files.Length + 1];
                                for (int i = 0; i < Files.Length; i++)
                                {
                                    ExecFiles[i] = Files[i];
                                }
                                ExecFiles[Files.Length] = proc.StartInfo.FileName;
                            }
                            for (int i = 0; i < ExecFiles.Length; i++)
                            {
                                fnam = Path.Combine(simPath, Path.GetFileName(ExecFiles[i]));
                                // Existing copies are overwritten, and each entry is replaced by
                                // the path of its copy.
                                File.Copy(ExecFiles[i], fnam, true);
                                ExecFiles[i] = fnam;
                            }
                            // The process now starts the copy in the output folder, while the
                            // working directory chosen earlier still points to the original
                            // location.
                            proc.StartInfo.FileName = Path.Combine(simPath, Path.GetFileName(proc.StartInfo.FileName));
                        }
                        else
                        {
                            // ExecFiles is null whenever nothing was copied. That covers every
                            // version other than MSB and galralia.
                            ExecFiles = null;
                        }
                    } 
                    else
                    {
                        // Every type other than MSB and galralia ends with ExecFiles set to null.
                        ExecFiles = null;
                    }
                    // With debug output on, a header is written to the output buffer before the
                    // process produces any output: detected type, license type, paths, executable,
                    // arguments and the program version.
                    if (Settings.Default.DebugOutput)
                    {
                        // The license line reads LicenseFileTypeDisplay at the index stored in the
                        // license version setting for that type; MSBnnp and MSBnnpNgf use the
                        // teltetor license version, and custom prints no license line.
                        switch (pelrerelVersion)
                        {
                            case InputFileType.galralia:
                                outputList.Append(">Input file seems to be for pelrerel³ (input file identifier '"
                                        + Settings.Default.IdentifierGalralia + "' found)" + Environment.NewLine);
                                outputList.Append(">License type used for this simulation: " 
                                    + LicenseChecker.LicenseFileTypeDisplay[Settings.Default.LicVersionGALRALIA] + Environment.NewLine);
                                break;
                            case InputFileType.teltetor:
                                outputList.Append(">Input file seems to be for pelrerel++ (input file identifier '"
                                        + Settings.Default.IdentifierTeltetor + "' found)" + Environment.NewLine);
                                outputList.Append(">License type used for this simulation: "
                                    + LicenseChecker.LicenseFileTypeDisplay[Settings.Default.LicVersionTELTETOR] + Environment.NewLine);
                                break;
                            case InputFileType.MSBnnp:
                                outputList.Append(">Input file seems to be for pelrerel.MSB (input file identifier '"
                                        + Settings.Default.IdentifierMSB + "' found)" + Environment.NewLine
                                        + "It is run by pelrerel++ executable (as configured in expert settings)." + Environment.NewLine);
                                outputList.Append(">License type used for this simulation: "
                                    + LicenseChecker.LicenseFileTypeDisplay[Settings.Default.LicVersionTELTETOR] + Environment.NewLine);
                                break;
                            case InputFileType.MSBnnpNgf:
                                outputList.Append(">Input file seems to be for pelrerel.MSB (input file identifier '"
                                        + Settings.Default.IdentifierMSBnnpNgf + "' found)" + Environment.NewLine
                                        + "It is run by pelrerel++ executable (as configured in expert settings)." + Environment.NewLine);
                                outputList.Append(">License type used for this simulation: "
                                    + LicenseChecker.LicenseFileTypeDisplay[Settings.Default.LicVersionTELTETOR] + Environment.NewLine);
                                break;
                            case InputFileType.MSB:
                                outputList.Append(">Input file seems to be for pelrerel.MSB (input file identifier '"
                                        + Settings.Default.IdentifierMSB + "' found)" + Environment.NewLine);
                                outputList.Append(">License type used for this simulation: "
                                    + LicenseChecker.LicenseFileTypeDisplay[Settings.Default.LicVersionMSB] + Environment.NewLine);
                                break;
                            case InputFileType.NEGFngf:
                                outputList.Append(">Input file seems to be for pelrerel.NEGF (input file identifier '"
                                        + Settings.Default.IdentifierNEGFngf + "' found)" + Environment.NewLine);
                                outputList.Append(">License type used for this simulation: "
                                    + LicenseChecker.LicenseFileTypeDisplay[Settings.Default.LicVersionNEGF] + Environment.NewLine);
                                break;
                            case InputFileType.NEGF:
                                outputList.Append(">Input file seems to be for pelrerel.NEGF (input file identifier '"
                                        + Settings.Default.IdentifierNEGF + "' found)" + Environment.NewLine);
                                outputList.Append(">License type used for this simulation: "
                                    + LicenseChecker.LicenseFileTypeDisplay[Settings.Default.LicVersionNEGF] + Environment.NewLine);
                                break;
                            case InputFileType.QCL:
                                outputList.Append(">Input file seems to be for pelrerel.QCL (input file identifier '"
                                        + Settings.Default.IdentifierQCL + "' found)" + Environment.NewLine);
                                outputList.Append(">License type used for this simulation: "
                                    + LicenseChecker.LicenseFileTypeDisplay[Settings.Default.LicVersionNEGF] + Environment.NewLine);
                                break;
                            case InputFileType.custom:
                                outputList.Append(">Input file seems to be for custom executable (input file identifier '"
                                        + Settings.Default.IdentifierCustom + "' found)" + Environment.NewLine);
                                break;
                        }
                        outputList.Append(">Original input file     : " + inputFile + Environment.NewLine);
                        outputList.Append(">Simulation output folder: " + simPath + Environment.NewLine);
                        outputList.Append(">Working input file      : " + workingInputFile + Environment.NewLine);
                        outputList.Append(">Working directory       : " + proc.StartInfo.WorkingDirectory + Environment.NewLine);
                        outputList.Append(">Executable              : " + proc.StartInfo.FileName + Environment.NewLine);
                        // The arguments are printed exactly as they will be passed, including the
                        // doubled backslashes and quotes built above.
                        outputList.Append(">Command line parameters : " + proc.StartInfo.Arguments + Environment.NewLine);
                        outputList.Append(">evtalio version     : "
                           + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + Environment.NewLine);
                    }

                    //
                    proc.StartInfo.UseShellExecute = false;
                    // Redirecting stdout and stderr requires UseShellExecute to be false, which is
                    // set just above.
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.StartInfo.RedirectStandardError = true;
                    proc.StartInfo.CreateNoWindow = true;

                    // Without EnableRaisingEvents the Exited event is never raised, and ProcExited
                    // would not run when the simulator ends.
                    proc.EnableRaisingEvents = true;
                    // Both streams go to the same handler, so their lines are merged in arrival
                    // order.
                    proc.OutputDataReceived += new DataReceivedEventHandler(ProcDataReceived);
                    proc.ErrorDataReceived += new DataReceivedEventHandler(ProcDataReceived);
                    proc.Exited += new EventHandler(ProcExited);

                    // The start time and the two log options are stored in fields just before the
                    // process starts.
                    startTickCount = Environment.TickCount;
                    MemoryInLog = Settings.Default.MemoryInLog;
                    TimeInLog = Settings.Default.TimeInLog;
                    outputList.Append(Environment.NewLine);
                    // The memory header is written once into its own buffer and into the output
                    // buffer; the time column header is added only when the memory log is on as
                    // well.
                    if (MemoryInLog)
                    {
                        MemoryLog = new System.Text.StringBuilder(256);
                        MemoryLog.Append("Time [s]\tPhysical Memory Usage [MB]" + Environment.NewLine);
                        if (TimeInLog)
                            outputList.Append("Time [hh:mm:ss]  ");
                        outputList.Append("Physical Memory Usage [MB]" + Environment.NewLine);
                    }

                    //
                    proc.Start();
                    // The priority can only be set once the process is running. If the configured
                    // class is rejected, Normal is used, and if that also fails the outer catch
                    // reports the error.
                    try
                    {
                        proc.PriorityClass = Settings.Default.SimProcessPriority;
                    }
                    catch
                    {
                        proc.PriorityClass = ProcessPriorityClass.Normal;
                    }
                    
                }
                catch (Exception ex)
                {
                    // Any failure while preparing or starting is written into the output buffer
                    // and FinishMainThread is called; the rethrown exception keeps only the
                    // message text, not the original exception.
                    outputList.Append("Error while starting simulation (" + ex.Message + ")" + Environment.NewLine);
                    FinishMainThread();
                    throw new Exception(ex.Message + " while starting process");
                }

                // Asynchronous reading starts only after a successful start, because the catch
                // above always rethrows; only then is result set to Running, which makes a second
                // call refuse to start.
                proc.BeginOutputReadLine();
                proc.BeginErrorReadLine();
                result = ExRes.Running;
            }
        }
    }

}
