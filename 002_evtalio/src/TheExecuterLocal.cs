/*
 * Launches one external simulation run for an input file, picking the executable and its argument
 * layout from the file type that GetPelrerelVersion detects. GoLocal reads the run settings,
 * builds a dated output folder, copies the input into it (and, if configured, the executable and
 * its DLLs), then sets up a Process with both output streams redirected. It resets and fills state
 * from the base class along the way: outputList, proc, simPath, workingInputFile, logFile,
 * ExecFiles and result. Any failure before the process starts is logged to outputList, followed by
 * FinishMainThread, and then rethrown. Async reading and the Running state come only after a
 * successful start.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace evtalio
{
    public class TheExecuterLocal : TheExecuterBase
    {
        /// <summary>
        /// Goes depth-first: it creates each subdirectory under target and recurses into it, then
        /// copies the files at this level. FileInfo.CopyTo is called without overwrite, so an
        /// existing file of the same name throws and stops the rest of the copy.
        /// </summary>
        void CopyFilesRecursively(DirectoryInfo source, DirectoryInfo target)
        {
            foreach (DirectoryInfo dir in source.GetDirectories())
                CopyFilesRecursively(dir, target.CreateSubdirectory(dir.Name));
            foreach (FileInfo file in source.GetFiles())
                file.CopyTo(Path.Combine(target.FullName, file.Name));
        }
        /// <summary>
        /// Precondition: inputFile is set and Result is Idle. newsimpath selects the output root,
        /// and fromsweep forces it to be treated as a suffix of SimOutput. On return the process is
        /// running and its output is being read asynchronously.
        /// </summary>
        public void GoLocal(string newsimpath, bool fromsweep)
        {
            // Per-run state is reset before any check, so even a rejected call leaves a fresh
            // outputList and a new, unstarted Process behind.
            outputList = new StringBuilder(256);
            success = false;
            proc = new Process();
            simPath = "";

            string nn3Database = Properties.Settings.Default.DatabaseFile_galralia;
            string teltetorDatabase = Properties.Settings.Default.DatabaseFile_teltetor;
            string MSBDatabase = Properties.Settings.Default.DatabaseFile_MSB;
            string QCLDatabase = Properties.Settings.Default.DatabaseFile_QCL;

            string nn3License = Properties.Settings.Default.LicenseFilenn3;
            string teltetorLicense = Properties.Settings.Default.LicenseFilennp;
            string MSBLicense = Properties.Settings.Default.LicenseFileMSB;
            string QCLLicense = Properties.Settings.Default.LicenseFileQCL;

            string maxthreads = "";
            // A value of 0 means no thread option is passed. Any other value is kept as text here
            // and wrapped in the runner's own flag later.
            if (Properties.Settings.Default.MaxThreadsPerSim != 0)
                maxthreads = Properties.Settings.Default.MaxThreadsPerSim.ToString();

            string cmdline = Properties.Settings.Default.AdditionalCommandLineArguments;

            try
            {
                // This check sits inside the try, so this rejection is also written to outputList
                // and FinishMainThread runs before the rethrow.
                if (Result != ExRes.Idle)
                    throw new Exception("Simulation already running");

                // The whole input file is read to classify it. A missing or unreadable file ends
                // up in the catch below.
                pelrerelVersion = GetPelrerelVersion(File.ReadAllText(inputFile));

                // These types are recognised but cannot be run. The message indexes
                // InputFileTypeDisplay by the enum value, so that array's order must follow the
                // enum.
                if (pelrerelVersion == InputFileType.none || pelrerelVersion == InputFileType.nn3kw || pelrerelVersion == InputFileType.nn3db || pelrerelVersion == InputFileType.nnpdb || pelrerelVersion == InputFileType.MSBdb)
                {
                    throw new Exception("Cannot run " + InputFileTypeDisplay[(int)pelrerelVersion]);
                }

                string datestring = calcDateExtension();

                // For an empty newsimpath or a sweep, newsimpath is appended to SimOutput as plain
                // text, not as a path segment. Example: SimOutput "C:\out\", newsimpath "sweep1"
                // and input "a.inp" give "C:\out\sweep1\a" plus the date suffix. Otherwise
                // newsimpath itself is the root folder.
                if ((newsimpath == "") | fromsweep)
                    simPath = Path.Combine(Properties.Settings.Default.SimOutput + newsimpath, Path.GetFileNameWithoutExtension(inputFile) + datestring);
                else
                    simPath = Path.Combine(newsimpath, Path.GetFileNameWithoutExtension(inputFile) + datestring);
                // The working input keeps its original file name inside simPath. The log shares
                // the same base name, e.g. "…\a<suffix>\a.log".
                workingInputFile = Path.Combine(simPath, Path.GetFileName(inputFile));
                logFile = workingInputFile;

                logFile = Path.ChangeExtension(logFile, ".log");

                // The teltetor input is used in place and never copied. The log file name above still
                // comes from the would-be copy inside simPath.
                if (pelrerelVersion == InputFileType.teltetor)
                    workingInputFile = inputFile;

                // The limit is checked against the working input path, which for teltetor is the
                // original input path.
                if (workingInputFile.Length > Properties.Settings.Default.MaxFilenameLength)
                {
                    throw new Exception("Simulation output path is too long.");
                }

                // CreateDirectory also creates any missing parent folders, so a new sweep root
                // needs no separate step.
                if (!Directory.Exists(simPath))
                {
                    Directory.CreateDirectory(simPath);
                }

                if (pelrerelVersion != InputFileType.teltetor)
                {
                    // The comparison ignores case. The copy is skipped only when the input already
                    // sits at the target path, and an existing copy is overwritten.
                    if (String.Compare(inputFile, workingInputFile, true) != 0) // compare inputFile with workingInputFile: if different COPY
                        File.Copy(inputFile, workingInputFile, true);

                    // Only the ReadOnly bit is cleared. Every other attribute of the copy is kept.
                    if ((File.GetAttributes(workingInputFile) & (FileAttributes.ReadOnly)) == FileAttributes.ReadOnly)
                        File.SetAttributes(workingInputFile, File.GetAttributes(workingInputFile) & ~FileAttributes.ReadOnly);
                }

                // c and e hold the flag spellings. l and f become the license and database
                // options, each with a trailing space, or empty strings. Only the cases that use l
                // and f assign them.
                string c, l, e, f;
                switch (pelrerelVersion)
                {
                    case InputFileType.galralia:
                        c = "-license";
                        e = "-database";
                        // An empty license or database setting drops the option completely rather
                        // than passing an empty value.
                        if (nn3License == "")
                            l = ""; 
                        else
                            l = c + " \"" + nn3License + "\" ";
                        if (nn3Database == "")
                            f = "";
                        else
                            f = e + " \"" + nn3Database + "\" ";
                        // maxthreads is rewritten to include the flag. A setting of 4 becomes "
                        // -threads 4 ".
                        if (maxthreads != "")
                            maxthreads = " -threads " + maxthreads + " ";

                        // File.Exists resolves a relative setting against the current directory.
                        // FileName then gets the full path, so a later change of working directory
                        // does not move it.
                        if (!File.Exists(Properties.Settings.Default.nn3Executable))
                            throw new Exception("pelrerel3 executable not found");

                        // Argument order for this runner: extra command line, license, quoted
                        // input file, database, threads, and output directory last.
                        proc.StartInfo.FileName = Path.GetFullPath(Properties.Settings.Default.nn3Executable);
                        // The output directory is the last argument and its closing quote is added
                        // below. On Windows a doubled backslash goes before that quote, so the path ends
                        // in a separator and the quote stays outside it.
                        proc.StartInfo.Arguments = cmdline + " " + l + "-inputfile " + "\"" + workingInputFile + "\" " + f + maxthreads + "-outputdirectory " + "\"" + simPath;
                        if (Path.DirectorySeparatorChar == '\\')
                            proc.StartInfo.Arguments += "\\\\\"";
                        else
                            proc.StartInfo.Arguments += "\"";

                        break;
                    case InputFileType.teltetor:
                        c = "--license";
                        e = "--database";
                        if (teltetorLicense == "")
                            l = "";
                        else
                            l = c + " \"" + teltetorLicense + "\" ";
                        if (teltetorDatabase == "")
                            f = "";
                        else
                            f = e + " \"" + teltetorDatabase + "\" ";

                        // A trailing backslash on simPath is doubled only when present. Example:
                        // "C:\o\" becomes --outputdirectory "C:\o\\", so the closing quote is not
                        // read as escaped. A simPath from Path.Combine normally has no trailing
                        // separator and is left as is.
                        string outputdir = "--outputdirectory \"" + simPath;
                        if ((Path.DirectorySeparatorChar == '\\') && (simPath[simPath.Length-1] == '\\'))
                            outputdir += '\\';
                        outputdir += "\" ";

                        if (maxthreads != "")
                            maxthreads = " --threads " + maxthreads + " ";

                        if (!File.Exists(Properties.Settings.Default.teltetorExecutable))
                            throw new Exception("pelrerel++ executable not found");

                        proc.StartInfo.FileName = Properties.Settings.Default.teltetorExecutable;
                        // The input file is the last, positional argument and follows
                        // --noautooutdir.
                        proc.StartInfo.Arguments = cmdline + " " + l + f + maxthreads + outputdir + "--noautooutdir " + "\"" + workingInputFile + "\"";
                        break;
                    case InputFileType.MSB:
                        c = "-license";
                        e = "-database";
                        if (MSBLicense == "")
                            l = "";
                        else
                            l = c + " \"" + MSBLicense + "\" ";
                        // With no MSB database set, the fallback is a relative Materials.xml one
                        // folder above, always passed with the platform separator.
                        if (MSBDatabase == "")
                            f = e + " \".." + Path.DirectorySeparatorChar.ToString() + "Materials.xml\" ";
                        else
                            f = e + " \"" + MSBDatabase + "\" ";

                        if (!File.Exists(Properties.Settings.Default.MSBExecutable))
                            throw new Exception("pelrerel.MSB executable not found");

                        proc.StartInfo.FileName = Properties.Settings.Default.MSBExecutable;
                        // Unlike galralia and teltetor, this runner gets the extra command line at
                        // the end.
                        proc.StartInfo.Arguments = l + "-inputfile " + "\"" + workingInputFile + "\"" + " -outputdirectory " + "\"" + simPath + "\" " + f + cmdline;
                        if (Properties.Settings.Default.DebugOutput)
                            proc.StartInfo.Arguments = "-d " + proc.StartInfo.Arguments; // put debug parameter as the very first
                        break;
                    case InputFileType.QCL:
                        c = "-license";
                        e = "-database";

                        if (!File.Exists(Properties.Settings.Default.QCLExecutable))
                            throw new Exception("pelrerel.QCL executable not found");

                        proc.StartInfo.FileName = Properties.Settings.Default.QCLExecutable;

                        string copyQCLDatabase = "";
                        // The database is copied into simPath only as a best effort, and a failed
                        // copy is ignored. The argument still points at the original database
                        // path.
                        if (QCLDatabase != "")
                        {
                            copyQCLDatabase = "\"" + QCLDatabase + "\"";
                            try
                            {
                                string destfile = Path.Combine(simPath,Path.GetFileName(QCLDatabase));
                                File.Copy(QCLDatabase, destfile, true);
                            }
                            catch
                            { }
                        }
                        else
                            copyQCLDatabase = "";
                        // Arguments are positional: input, output folder, database (or nothing),
                        // license. The license is quoted even when empty, which passes an empty ""
                        // argument.
                        proc.StartInfo.Arguments = "\"" + workingInputFile + "\" " + "\"" + simPath + "\" " + copyQCLDatabase + " \"" + QCLLicense + "\" " + cmdline;
                        break;
                    // No existence check is done here. A missing custom executable fails at
                    // proc.Start and goes to the catch below.
                    case InputFileType.custom:

                        proc.StartInfo.FileName = Properties.Settings.Default.customExecutable;

                        string addcmdline = "";
                        if (Properties.Settings.Default.customAdditionalCommandLine != "")
                        {
                            addcmdline = Properties.Settings.Default.customAdditionalCommandLine;
                            // $INPUTFILE is replaced with the quoted working input. Without the
                            // placeholder the input path is not passed at all, and an empty
                            // setting leaves no arguments.
                            if (addcmdline.Contains("$INPUTFILE"))
                            {
                                addcmdline = addcmdline.Replace("$INPUTFILE","\"" + workingInputFile + "\"");
                            }
                        }
                        proc.StartInfo.Arguments = addcmdline;
                        break;
                }

                    
                {

                    // The default working directory is the executable's own folder. The galralia and
                    // custom settings below can override it.
                    proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(proc.StartInfo.FileName);
                    // A non-empty nn3ExecDirectory replaces the executable folder as the working
                    // directory for galralia runs.
                    if ((pelrerelVersion == InputFileType.galralia) && (Properties.Settings.Default.nn3ExecDirectory != ""))
                        proc.StartInfo.WorkingDirectory = Properties.Settings.Default.nn3ExecDirectory;


                    // Setting simPath as the working directory here means the database and folder
                    // copies below land in the output folder.
                    if (pelrerelVersion == InputFileType.custom && Properties.Settings.Default.customWorkingDirectoryOutput)
                        proc.StartInfo.WorkingDirectory = simPath;

                    if (pelrerelVersion == InputFileType.custom)
                    {
                        // The custom database and extra folder are copied into whatever working
                        // directory was chosen above. The file copy does not overwrite, and any
                        // failure, including an existing file, is ignored.
                        if (Properties.Settings.Default.DatabaseFile_custom != "" || Properties.Settings.Default.customAdditionalFolder != "")
                        {
                            string wd = proc.StartInfo.WorkingDirectory; // path to folder
                            string fullwd = "";
                            if (File.Exists(Properties.Settings.Default.DatabaseFile_custom))
                                fullwd = Path.Combine(wd, Path.GetFileName(Properties.Settings.Default.DatabaseFile_custom));

                            try
                            {
                                File.Copy(Properties.Settings.Default.DatabaseFile_custom, fullwd);
                            }
                            catch
                            {
                            }

                            if (Directory.Exists(Properties.Settings.Default.customAdditionalFolder))
                            {
                                fullwd = Path.Combine(new string[] { wd });
                                DirectoryInfo dirsource = new DirectoryInfo(Properties.Settings.Default.customAdditionalFolder);
                                DirectoryInfo dirtarget = new DirectoryInfo(fullwd);
                                // The text check skips the copy when the working directory already
                                // lies inside the extra folder, which avoids copying a folder into
                                // itself.
                                if (!wd.Contains(Properties.Settings.Default.customAdditionalFolder))
                                    try
                                    {
                                        CopyFilesRecursively(dirsource, dirtarget);
                                    }
                                    catch
                                    {
                                    }

                            }
                        }
                    }

                }
                // execdir is taken before the optional copy, so DLLs are collected next to the
                // configured executable and not in simPath.
                string execdir = Path.GetDirectoryName(proc.StartInfo.FileName);

                // The executable is copied into simPath with overwrite, and that copy is what gets
                // started. ExecFiles ends up holding the copied paths. The working directory is
                // not changed by this step.
                if (Properties.Settings.Default.CopyExecutableForSimulation)
                {
                    ExecFiles = new string[1];
                    ExecFiles[0] = proc.StartInfo.FileName;

                    if (pelrerelVersion == InputFileType.MSB)
                    {
                        // All DLLs in the executable folder go first and the executable last. With
                        // 2 DLLs, ExecFiles has 3 entries and index 2 is the executable.
                        string[] MSB_dependentFilesDirectories = Directory.GetFiles(execdir, "*.dll");
                        ExecFiles = new string[MSB_dependentFilesDirectories.Length + 1];
                        for (int kdep = 0; kdep < MSB_dependentFilesDirectories.Length; kdep++)
                        {
                            ExecFiles[kdep] = MSB_dependentFilesDirectories[kdep];
                        }
                        ExecFiles[MSB_dependentFilesDirectories.Length] = proc.StartInfo.FileName;
                    }

                    for (int k = 0; k < ExecFiles.Length; k++)
                    {
                        string destexec = Path.Combine(simPath, Path.GetFileName(ExecFiles[k]));
                        File.Copy(ExecFiles[k], destexec, true);
                        ExecFiles[k] = destexec;
                    }
                    proc.StartInfo.FileName = Path.Combine(simPath, Path.GetFileName(proc.StartInfo.FileName));
                }
                else
                    ExecFiles = null;

                // Debug lines start with '>' and go into outputList ahead of any process output.
                if (Properties.Settings.Default.DebugOutput)
                {
                    switch (pelrerelVersion)
                    {
                        case InputFileType.galralia:
                            outputList.Append(">Input file seems to be for pelrerel³ (keyword '" + Properties.Settings.Default.nn3Identifier + "' found)" + Environment.NewLine);
                            break;
                        case InputFileType.teltetor:
                            outputList.Append(">Input file seems to be for pelrerel++ (keyword '" + Properties.Settings.Default.teltetorIdentifier + "' found)" + Environment.NewLine);
                            break;
                        case InputFileType.MSB:
                            outputList.Append(">Input file seems to be for pelrerel.MSB (keyword '" + Properties.Settings.Default.MSBIdentifier + "' found)" + Environment.NewLine);
                            break;
                        case InputFileType.QCL:
                            outputList.Append(">Input file seems to be for pelrerel.QCL (keyword '" + Properties.Settings.Default.QCLIdentifier + "' found)" + Environment.NewLine);
                            break;
                        case InputFileType.custom:
                            outputList.Append(">Input file seems to be for custom executable (keyword '" + Properties.Settings.Default.customIdentifier + "' found)" + Environment.NewLine);
                            break;
                    }
                    outputList.Append(">Original input file     : " + inputFile + Environment.NewLine);
                    outputList.Append(">Simulation output folder: " + simPath + Environment.NewLine);
                    outputList.Append(">Working input file      : " + workingInputFile + Environment.NewLine);
                    outputList.Append(">Working directory       : " + proc.StartInfo.WorkingDirectory + Environment.NewLine);
                    outputList.Append(">Executable              : " + proc.StartInfo.FileName + Environment.NewLine);
                    outputList.Append(">Command line parameters : " + proc.StartInfo.Arguments + Environment.NewLine);
                    outputList.Append(">evtalio version     : " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + Environment.NewLine);
                }

                // Redirecting the streams requires UseShellExecute to be false.
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.CreateNoWindow = true;

                // Exited is raised only when EnableRaisingEvents is true. Both streams share
                // ProcDataReceived, so their lines are handled in arrival order.
                proc.EnableRaisingEvents = true;
                proc.OutputDataReceived += new DataReceivedEventHandler(ProcDataReceived);
                proc.ErrorDataReceived += new DataReceivedEventHandler(ProcDataReceived);
                proc.Exited += new EventHandler(ProcExited);

                // The start time is taken just before launch, in Environment.TickCount
                // milliseconds.
                startTickCount = System.Environment.TickCount;

                MemoryInLog = Properties.Settings.Default.MemoryInLog;
                TimeInLog = Properties.Settings.Default.TimeInLog;

                outputList.Append(Environment.NewLine);
                // MemoryLog is created only when MemoryInLog is on. The time column header goes
                // into outputList only if TimeInLog is also set.
                if (MemoryInLog)
                {
                    MemoryLog = new StringBuilder(256);
                    MemoryLog.Append("Time [s]\tPhysical Memory Usage [MB]" + Environment.NewLine);

                    if (TimeInLog)
                    {
                        outputList.Append("Time [hh:mm:ss]  ");
                    }
                    outputList.Append("Physical Memory Usage [MB]" + Environment.NewLine);
                }
                // Start throws if the executable cannot be launched, which goes to the catch
                // below.
                proc.Start();




                // The priority can only be set after Start. If the configured value fails, Normal
                // is tried, and an exception from that fallback reaches the outer catch.
                try
                {
                    proc.PriorityClass = Properties.Settings.Default.SimProcessPriority;
                }
                catch
                {
                    proc.PriorityClass = ProcessPriorityClass.Normal;
                }
            }
            catch (Exception ex)
            {
                // The rethrown exception carries only the original message plus " while starting
                // process", not the original exception object.
                outputList.Append("Error while starting simulation (" + ex.Message + ")" + Environment.NewLine);
                FinishMainThread();
                throw new Exception(ex.Message + " while starting process");
            }

            // Async reading begins only after a successful start and outside the try, and result
            // becomes Running as the last step.
            proc.BeginOutputReadLine();
            proc.BeginErrorReadLine();
            
            result = ExRes.Running;

        }

    }
}
