/*
 * Starts one external simulation run for an input file, picking the simulator from keywords found
 * in the file's text. Go builds a per-run output folder, copies the input and, if configured, the
 * executable into it, assembles the command line for that simulator, and starts the process with
 * redirected console output. procDataReceived adds each output line to a shared buffer under a
 * lock, with optional time and memory prefixes, and GetOutputLines drains that buffer. On exit,
 * procExited passes control to FinishMainThread on the SynchronizingObject's thread, which settles
 * Result, raises ExecuterFinished, returns to Idle and deletes copied executables. GoCondor and
 * TryStopCondor only submit through an external tool and set Result.
 */
using System;
using System.IO;
using System.Windows;
using System.Diagnostics;
using System.Text;
using System.Globalization;
using System.Threading;
using System.ComponentModel;
using System.Reflection;

namespace evtalio
{


	/// <summary>
	/// One instance runs one simulation at a time; Result must be Idle before Go, and
	/// FinishMainThread returns it to Idle after ExecuterFinished has been raised.
	/// </summary>
	public class TheExecuter
	{
		#region Variables
		/// <summary>
		/// Indexed by the numeric value of an InputFileType (see Go's error message), so the order
		/// of these entries must follow that enum's values.
		/// </summary>
		public static string[] InputFileTypeDisplay = new string[]{ "unknown file type", "input file for pelrerel³", "input file for pelrerel++", "input file for pelrerel.MSB", "input file for pelrerel.QCL", "keywords file for pelrerel³", "material database for pelrerel³", "material database for pelrerel++", "material database for pelrerel.MSB" };


		/// <summary>
		/// Holds console output not yet fetched by GetOutputLines; Go and GetOutputLines replace it
		/// with a new builder instead of clearing it.
		/// </summary>
		StringBuilder outputList = new StringBuilder(256);
		/// <summary>
		/// Moves Idle to Running when Go succeeds, then to Finished, Error or Canceled in
		/// FinishMainThread, then back to Idle once the finished event has been raised.
		/// </summary>
		ExRes result = ExRes.Idle;
		string inputFile = "";
		string logFile = "";
		Process proc;
		string simPath = "";
		string workingInputFile = "";  // copy of InputFile (may be copied to a different directory before it is executed)
		/// <summary>
		/// Created only when MemoryInLog is on; holds tab-separated rows of elapsed seconds and
		/// megabytes, written to memory_log.dat in simPath when the run ends.
		/// </summary>
		StringBuilder MemoryLog;
		int batchLine;		// WARNING: This is needed because every executer deletes its object after the simulation finished. Better to have separate class for batch operations
		/// <summary>
		/// Reset by Go and set only by procDataReceived when a pelrerel3 or pelrerel++ success line
		/// appears; FinishMainThread reads it for those two types only.
		/// </summary>
		bool success;
		/// <summary>
		/// FinishMainThread deletes these copies after the run unless DontDeleteExeCopy is set.
		/// </summary>
		string[] ExecFiles;	// if not null, the paths to the copied simulation files (in the simulation folder)

        /// <summary>
        /// Only stored and returned here; nothing in this class reads it.
        /// </summary>
        public int BatchLine
        {
            get { return batchLine; }
            set { this.batchLine = value; }
        }

		public bool isinputfromsweep = false;	// executable knows whether it was triggered by a scan or batch to determine whether the simulation is canceled when the data window closes
		InputFileType pelrerelVersion;

		/// <summary>
		/// Environment.TickCount taken just before the process starts; every elapsed time in the
		/// log and memory log is measured from it.
		/// </summary>
		int startTickCount;
		/// <summary>
		/// Only stored and returned here; nothing in this class reads it.
		/// </summary>
		public int tempTickCount = 0;

		/// <summary>
		/// These three are copied from the settings in Go, so changing the settings during a run
		/// does not affect that run.
		/// </summary>
		bool TimeInLog;
		bool MemoryInLog;
		bool IncludeDateInOutputFolderName;
		/// <summary>
		/// Must be set before the process exits, because procExited calls BeginInvoke on it to move
		/// the finishing work onto its thread.
		/// </summary>
		System.ComponentModel.ISynchronizeInvoke syncObject;
		#endregion

		#region Public Members
		public enum ExRes { Running = 0, Finished = 1, Error = 2, Canceled = 3, Idle = 4 }
		/// <summary>
		/// Raised from FinishMainThread while Result still holds the final outcome; Result becomes
		/// Idle only after the handlers return.
		/// </summary>
		public event ExecuterFinishedEventHandler ExecuterFinished;

		public ExRes Result { get { return result; } }
		/// <summary>
		/// Must name a readable file before Go, which reads its whole text to pick the simulator.
		/// </summary>
		public string InputFile { get { return this.inputFile; } set { this.inputFile = value; } }
		public string LogFile { get { return this.logFile; } }
		public string SimPath { get { return this.simPath; } }
		/// <summary>
		/// For pelrerel++ this equals InputFile; for the other types it is the copy inside SimPath.
		/// </summary>
		public string WorkingInputFile { get { return this.workingInputFile; } }

		public InputFileType PelrerelVersion { get { return pelrerelVersion; } }
		public int StartTickCount { get { return this.startTickCount; } }
		public int TempTickCount { get { return tempTickCount; } set { tempTickCount = value; } }
		public ISynchronizeInvoke SynchronizingObject { get { return syncObject; } set { syncObject = value; } }

		/// <summary>
		/// Runs case-insensitive substring tests in a fixed order, and the first identifier found
		/// decides the type. A text holding several identifiers therefore gets the type of the
		/// earliest test that matches. The keywords test looks for its identifier followed by X. A
		/// null text throws NullReferenceException.
		/// </summary>
		public static InputFileType GetPelrerelVersion(string InputFileText)
		{
			if (InputFileText.IndexOf(Properties.Settings.Default.nn3kwIdentifier + "X", StringComparison.InvariantCultureIgnoreCase) > -1)
				return InputFileType.nn3kw;
			else if (InputFileText.IndexOf(Properties.Settings.Default.nn3Identifier, StringComparison.InvariantCultureIgnoreCase) > -1)
				return InputFileType.galralia;
			else if (InputFileText.IndexOf(Properties.Settings.Default.teltetorIdentifier, StringComparison.InvariantCultureIgnoreCase) > -1)
				return InputFileType.teltetor;
			else if (InputFileText.IndexOf(Properties.Settings.Default.MSBIdentifier, StringComparison.InvariantCultureIgnoreCase) > -1)
				return InputFileType.MSB;
			else if (InputFileText.IndexOf(Properties.Settings.Default.QCLIdentifier, StringComparison.InvariantCultureIgnoreCase) > -1)
				return InputFileType.QCL;
			else if (InputFileText.IndexOf(Properties.Settings.Default.nn3dbIdentifier, StringComparison.InvariantCultureIgnoreCase) > -1)
				return InputFileType.nn3db;
			else if (InputFileText.IndexOf(Properties.Settings.Default.nnpdbIdentifier, StringComparison.InvariantCultureIgnoreCase) > -1)
				return InputFileType.nnpdb;
			else if (InputFileText.IndexOf(Properties.Settings.Default.MSBdbIdentifier, StringComparison.InvariantCultureIgnoreCase) > -1)
				return InputFileType.MSBdb;
			else
				return InputFileType.unknown;
		}


		/// <summary>
		/// Starts simulation (with StartInfo)
		/// may throw an exception
		/// </summary>
		public void Go(string newsimpath, bool fromsweep)
		{
			// Checked before outputList and proc are replaced, so calling Go during a run throws
			// to the caller without touching the running process or calling FinishMainThread.
			if (result != ExRes.Idle)
			{
				throw new Exception("Simulation already running while starting process");
			}
			// Any output from an earlier run that GetOutputLines did not fetch is dropped here.
			outputList = new StringBuilder(256);
			success = false;
			proc = new Process();
			simPath = "";
			string license_tag, database_tag;
			string license_path, database_path;

			// Settings are read once, so one run uses a single set of paths.
			string db_galralia = Properties.Settings.Default.DatabaseFile_galralia;
			string db_teltetor = Properties.Settings.Default.DatabaseFile_teltetor;
			string db_msb = Properties.Settings.Default.DatabaseFile_MSB;
			string lic_galralia = Properties.Settings.Default.LicenseFilenn3;
			string lic_teltetor = Properties.Settings.Default.LicenseFilennp;
			string lic_msb = Properties.Settings.Default.LicenseFileMSB;
			string lic_qcl = Properties.Settings.Default.LicenseFileQCL;
			string AdditionalOptions = Properties.Settings.Default.AdditionalCommandLineArguments;

			// Any failure below adds a message to the output, runs FinishMainThread to report the
			// error and reset to Idle, and then throws again with " while starting process"
			// appended to the message.
			try
			{
				if (result != ExRes.Idle)
				{
					throw new Exception("Simulation already running");
				}

				pelrerelVersion = GetPelrerelVersion(File.ReadAllText(inputFile));
				// Only the four simulator input types can run; keyword files and material
				// databases are refused.
				if (pelrerelVersion == InputFileType.unknown || pelrerelVersion == InputFileType.nn3kw || pelrerelVersion == InputFileType.nn3db || pelrerelVersion == InputFileType.nnpdb || pelrerelVersion == InputFileType.MSBdb)
				{
					throw new Exception("Cannot run " + TheExecuter.InputFileTypeDisplay[(int)pelrerelVersion]);
				}

				IncludeDateInOutputFolderName = Properties.Settings.Default.IncludeDateInOutputFolderName;
				DateTime tmpTime = DateTime.Now;
				string str;
				if (IncludeDateInOutputFolderName)
				{
					// Produces a suffix of the form _YYYY_MM_DD-hh_mm_ss with zero-padded fields,
					// so runs of the same input get separate folders.
					str = "_" + tmpTime.Year.ToString("0000") + "_" + tmpTime.Month.ToString("00") + "_" + tmpTime.Day.ToString("00") + "-" + tmpTime.Hour.ToString("00") + "_" + tmpTime.Minute.ToString("00") + "_" + tmpTime.Second.ToString("00");
				}
				else
				{
					str = "";
				}
				
				// With an empty path or a sweep, newsimpath is joined to SimOutput by plain string
				// concatenation, so it acts as a suffix of that folder. Example: SimOutput
				// "C:\sim\", newsimpath "" and input "run.in" give "C:\sim\run" plus the date
				// suffix. Otherwise newsimpath is used directly as the parent folder.
				if (newsimpath == "" || fromsweep)
					simPath = Path.Combine(Properties.Settings.Default.SimOutput + newsimpath, Path.GetFileNameWithoutExtension(inputFile) + str);
				else
					simPath = Path.Combine(newsimpath, Path.GetFileNameWithoutExtension(inputFile) + str);

				// The working copy keeps the input's file name and sits directly inside simPath.
				this.workingInputFile = Path.Combine(simPath, Path.GetFileName(inputFile));
				// The log file sits in simPath and is named after the input file with a .log
				// extension. This holds even for pelrerel++, whose working input file stays in
				// place.
				this.logFile = workingInputFile;
				this.logFile = Path.ChangeExtension(this.logFile, ".log");

				if (pelrerelVersion == InputFileType.teltetor)
				{
					// pelrerel++ reads the original input file directly, so no copy is made for
					// it.
					this.workingInputFile = this.inputFile;
				}

				// For pelrerel++ this measures the original input path, not a path inside simPath.
				if (workingInputFile.Length > Properties.Settings.Default.MaxFilenameLength)
				{
					throw new Exception("Simulation output path is too long.");
				}

				// copy files
				if (!Directory.Exists(simPath))
				{
					Directory.CreateDirectory(simPath);
				}

				if (pelrerelVersion != InputFileType.teltetor)
				{
					// The compare ignores case, so an input that already sits at the target path
					// is not copied onto itself; otherwise an existing copy is overwritten.
					if (String.Compare(inputFile, workingInputFile, true) != 0)
					{
						File.Copy(inputFile, workingInputFile, true);
					}

					// File.Copy keeps the source's attributes, so a read-only input would give a
					// read-only working copy; only that flag is cleared.
					if ((File.GetAttributes(workingInputFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						File.SetAttributes(workingInputFile, File.GetAttributes(workingInputFile) & ~FileAttributes.ReadOnly);
					}
				}

				// exit if file for restart does not exist
				if (pelrerelVersion == InputFileType.teltetor && Properties.Settings.Default.teltetorTryCheckpointRestart && Properties.Settings.Default.teltetorAutomaticallyCopyRestartFile)
				{
					StreamReader reader = new StreamReader(workingInputFile);
					
					string text = reader.ReadToEnd();
					reader.Close();

					// FindXMLTag throws if the opening tag is missing; its position bounds the
					// searches for the restart tags below.
					int pos = FindXMLTag(text, Properties.Settings.Default.teltetorIdentifier, 0);
					// Only the presence of the end tag is checked; the search starts at the start
					// of the text.
					int endpos = text.IndexOf("</" + Properties.Settings.Default.teltetorIdentifier);
					if (endpos < 0)
					{
						throw new Exception("End tag not found");
					}

					int posnamerestart = text.IndexOf("<NamesRestart>", pos);
					if (posnamerestart < 0)
					{
						throw new Exception("Simulation is configured to restart from checkpoint file, but no checkpoint filename given in the .in file.");
					}
					// IndexOf returns the tag's own '<', so this lands just past "<NamesRestart>".
					// Example: a tag at 100 gives 114.
					posnamerestart = text.IndexOf("<", posnamerestart) + "<NamesRestart>".Length;
					// GetXMLString reads up to the next '<', trims whitespace and removes one pair
					// of surrounding quotes; Trim then removes any quotes that remain.
					string namerestart = this.GetXMLString(text, posnamerestart).Trim('"');
					string namerestartpath = Path.GetDirectoryName(namerestart);
					string restartpath, restartpathremind;
					// A name with a folder part is kept as it is, and a bare name is placed under
					// SimOutput.
					if (namerestartpath != "")
					{
						restartpath = namerestart;
					}
					else
					{
						restartpath = Path.Combine(Properties.Settings.Default.SimOutput, namerestart);
					}
					// Path.Combine returns its second argument when that is rooted, so absolute
					// paths stay unchanged, while relative ones resolve against the working
					// input's folder. Then ".dat" is appended. Example: bare name "chk" with
					// SimOutput "C:\out" gives "C:\out\chk.dat".
					restartpath = Path.Combine(Path.GetDirectoryName(workingInputFile), restartpath) + ".dat";

					string namerestartpathremind;
					int posnamerestartremind;
					// This optional name is resolved by the same rules as the checkpoint name, and
					// becomes empty when its tag is absent.
					posnamerestartremind = text.IndexOf("<NamesRestartRemindPotential>", pos);
					if (posnamerestartremind < 0)
					{
						restartpathremind = "";
					}
					else
					{
						posnamerestartremind = text.IndexOf("<", posnamerestartremind) + "<NamesRestartRemindPotential>".Length;
						namerestartpathremind = this.GetXMLString(text, posnamerestartremind).Trim('"');
						string namerestartremindpath = Path.GetDirectoryName(namerestartpathremind);
						if (namerestartremindpath != "")
						{
							restartpathremind = namerestartpathremind;
						}
						else
						{
							restartpathremind = Path.Combine(Properties.Settings.Default.SimOutput, namerestartpathremind);
						}
						restartpathremind = Path.Combine(Path.GetDirectoryName(workingInputFile), restartpathremind) + ".dat";
					}


					try
					{
						// File.Open with only a mode asks for read and write access, so a missing,
						// read-only or locked checkpoint file all end in the exception below,
						// which reports the path.
						FileStream fRestart = File.Open(restartpath, FileMode.Open);
						fRestart.Close();
					}
					catch
					{
						throw new Exception("Simulation is configured to restart from checkpoint file, but the checkpoint file\nspecified in the .in file could not be opened.\n\nFilename: " + restartpath);
					}
				}


				// There is no default case, because every other type was refused above.
				switch (pelrerelVersion)
				{
					case InputFileType.galralia:
						license_tag =  "-license";
						database_tag = "-database";
						if (lic_galralia != "")
						{
							// Example: a licence at C:\l.lic becomes -license "C:\l.lic" followed
							// by a space, so the next option can be joined on directly.
							license_path = license_tag + " \"" + lic_galralia + "\" ";
						}
						else
						{
							license_path = "";
						}
						if (db_galralia != "")
						{
							database_path = database_tag + " \"" + db_galralia + "\" ";
						}
						else
						{
							database_path = "";
						}
						// Existence is checked with the path as configured, and the full path is
						// used to start it, so a relative setting resolves against the current
						// directory.
						if (!File.Exists(Properties.Settings.Default.nn3Executable))
						{
							throw new Exception("pelrerel3 executable not found");
						}
						proc.StartInfo.FileName = Path.GetFullPath(Properties.Settings.Default.nn3Executable);
						// The order is: extra options, licence, input file, database, then the
						// output folder with its closing quote still open.
						proc.StartInfo.Arguments = AdditionalOptions + " " +
							license_path +
							"-inputfile \"" + workingInputFile + "\" " +
							database_path +
							"-outputdirectory \"" + simPath;
						// On Windows the argument ends in two backslashes and a quote. The usual
						// Windows argument parsing turns that into one backslash and ends the
						// quoted argument, so the simulator receives simPath followed by a
						// backslash.
						if (Path.DirectorySeparatorChar == '\\')	// this seems to solve some exceptions on some systems ("simulation already running")
						{
							proc.StartInfo.Arguments += "\\\\\"";
						}
						else
						{
							proc.StartInfo.Arguments += "\"";
						}

						break;
					case InputFileType.teltetor:
						license_tag =  "--license";
						database_tag = "--database";
						if (lic_teltetor != "")
						{
							license_path = license_tag + " \"" + lic_teltetor + "\" ";
						}
						else
						{
							license_path = "";
						}
						if (db_teltetor != "")
						{
							database_path = database_tag + " \"" + db_teltetor + "\" ";
						}
						else
						{
							database_path = "";
						}


						string output_dir = "--outputdirectory \"" + simPath;
						// WARNING this needs to be replaced by something better. It only solves the problem of directories ending with a backslash.
						// simulation exited with an error!!!
						// simPath ended with backslash
						if (Path.DirectorySeparatorChar == '\\' && simPath[simPath.Length - 1] == '\\')
						{
							output_dir += "\\";
						}
						output_dir += "\" ";

						if (!File.Exists(Properties.Settings.Default.teltetorExecutable))
						{
							throw new Exception("pelrerel++ executable not found");
						}

						// Unlike pelrerel3, the configured path is used without GetFullPath, and
						// the working directory below is derived from it as written.
						proc.StartInfo.FileName = Properties.Settings.Default.teltetorExecutable;
						proc.StartInfo.Arguments = AdditionalOptions + " " +
							license_path +
							database_path +
							output_dir +
							"--noautooutdir \"" + workingInputFile + "\"";
						break;
					case InputFileType.MSB:
						license_tag =  "-license";
						database_tag = "-database";
						if (lic_msb != "")
						{
							license_path = license_tag + " \"" + lic_msb + "\" ";
						}
						else
						{
							license_path = "";
						}
						if (db_msb != "")
						{
							database_path = database_tag + " \"" + db_msb + "\" ";
						}
						else
						{
							// With no database configured, pelrerel.MSB is pointed at
							// Materials.xml one level above its working directory.
							database_path = database_tag + " \"" + ".." + Path.DirectorySeparatorChar + "Materials.xml\" ";
						}

						if (!File.Exists(Properties.Settings.Default.MSBExecutable))
						{
							throw new Exception("pelrerel.MSB executable not found");
						}

						proc.StartInfo.FileName = Properties.Settings.Default.MSBExecutable;
						// Here the extra options come last, while pelrerel3 and pelrerel++ put
						// them first.
						proc.StartInfo.Arguments =
							license_path +
							"-inputfile \"" + workingInputFile + "\" " +
							"-outputdirectory \"" + simPath + "\" " +
							database_path + 
							AdditionalOptions;
						
						if (Properties.Settings.Default.DebugOutput)
						{
							// With DebugOutput on, -d is placed in front of all other arguments.
							proc.StartInfo.Arguments = "-d " + proc.StartInfo.Arguments;
						}

						break;
					case InputFileType.QCL:
						license_tag =  "-license";
						database_tag = "-database";

						if (!File.Exists(Properties.Settings.Default.QCLExecutable))
						{
							throw new Exception("pelrerel.QCL executable not found");
						}

						proc.StartInfo.FileName = Properties.Settings.Default.QCLExecutable;

						// evtalio 1.4.0 introduced the optional database file for QCL
						string db_qcl = "";
						if (Properties.Settings.Default.DatabaseFile_QCL != "")
						{
							// The database path is quoted only when one is set, so an empty
							// database adds no quote characters.
							db_qcl = "\"" + Properties.Settings.Default.DatabaseFile_QCL + "\"";
						}
						else
						{
							db_qcl = "";
						}
		
						// pelrerel.QCL takes positional arguments, so their order matters. An
						// empty database leaves only spaces in its slot. The licence is always
						// quoted, which passes "" when it is empty.
						proc.StartInfo.Arguments =
							"\"" + workingInputFile + "\" " + // input_file
							"\"" + simPath + "\" " + // output_path
							"" + db_qcl + " " + // database
							"\"" + lic_qcl + "\" " + // license
							AdditionalOptions; // additional arguments
						break;
				}

				// working directory is not necessarily executable directory (at least for pelrerel3 version 3.3.0)
				proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(proc.StartInfo.FileName);
				if (pelrerelVersion == InputFileType.galralia)
				{
					// For pelrerel3 a configured exec directory replaces the executable's folder
					// as the working directory.
					if (Properties.Settings.Default.nn3ExecDirectory != "")
					{
						proc.StartInfo.WorkingDirectory = Properties.Settings.Default.nn3ExecDirectory;
					}
				}

				// Captured before FileName is pointed at the copy; it is the folder searched for
				// DLLs below.
				string OldExecDir = Path.GetDirectoryName(proc.StartInfo.FileName);
				// copy executables
				if (Properties.Settings.Default.CopyExecutableForSimulation)
				{
					// By default only the executable itself is copied.
					ExecFiles = new string[1];
					ExecFiles[0] = proc.StartInfo.FileName;

					if (pelrerelVersion == InputFileType.MSB)
					{
						// For pelrerel.MSB, every DLL from the executable folder is copied along
						// with it. The executable itself is placed last.
						string[] tempfiles = Directory.GetFiles(OldExecDir, "*.dll");
						// Directory.GetFiles returns the files in no guaranteed order.
						ExecFiles = new string[tempfiles.Length + 1];
						for (int j = 0; j < tempfiles.Length; j++)
						{
							ExecFiles[j] = tempfiles[j];
						}
						ExecFiles[tempfiles.Length] = proc.StartInfo.FileName;
					}

					string filename;
					// Each file is copied into simPath, overwriting any earlier copy, and its
					// entry is replaced with the copy's path, so cleanup deletes the copies and
					// not the originals.
					for (int j = 0; j < ExecFiles.Length; j++)
					{
						filename = Path.Combine(simPath, Path.GetFileName(ExecFiles[j]));
						File.Copy(ExecFiles[j], filename, true);
						ExecFiles[j] = filename;
					}

					// Only the executable path changes; the arguments built above are kept as they
					// are.
					proc.StartInfo.FileName = Path.Combine(simPath, Path.GetFileName(proc.StartInfo.FileName));
				}
				else
				{
					// Null tells FinishMainThread that there is nothing to delete.
					ExecFiles = null;
				}

				// output header of the simulation output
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
					}
					outputList.Append(">Original input file     : " + inputFile + Environment.NewLine);
					outputList.Append(">Simulation output folder: " + simPath + Environment.NewLine);
					outputList.Append(">Working input file      : " + workingInputFile + Environment.NewLine);
					outputList.Append(">Working directory       : " + proc.StartInfo.WorkingDirectory + Environment.NewLine);
					outputList.Append(">Executable              : " + proc.StartInfo.FileName + Environment.NewLine);
					outputList.Append(">Command line parameters : " + proc.StartInfo.Arguments + Environment.NewLine);
					outputList.Append(">evtalio version     : " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + Environment.NewLine);
				}

				// start simulation
				// ---------------------
				proc.StartInfo.UseShellExecute = false;
				proc.StartInfo.RedirectStandardOutput = true;	// redirect console output to own thread
				proc.StartInfo.RedirectStandardError = true;
				proc.StartInfo.CreateNoWindow = true;
				// Without this the Exited event is never raised and FinishMainThread would not run
				// after a normal exit.
				proc.EnableRaisingEvents = true;
				// Both streams share one handler, so output and error lines are mixed in the order
				// they arrive.
				proc.OutputDataReceived += new DataReceivedEventHandler(procDataReceived);
				proc.ErrorDataReceived += new DataReceivedEventHandler(procDataReceived);
				proc.Exited += new EventHandler(procExited);
				// Taken before Start, so the logged times include the process start-up.
				this.startTickCount = Environment.TickCount;

				MemoryInLog = Properties.Settings.Default.MemoryInLog;
				TimeInLog = Properties.Settings.Default.TimeInLog;
				if (MemoryInLog)
				{
					MemoryLog = new StringBuilder(256);
					MemoryLog.Append("Time [s]\tVirtual Memory Usage [MB]" + Environment.NewLine);
				}

				// Starting is the last step inside the try, so any earlier failure leaves no
				// process running.
				proc.Start();
				try
				{
					// If the configured priority cannot be set, Normal is tried instead; if that
					// also throws, the outer catch reports it.
					proc.PriorityClass = Properties.Settings.Default.SimProcessPriority;
				}
				catch
				{
					proc.PriorityClass = ProcessPriorityClass.Normal;
				}
			}
			catch(Exception e)
			{
				outputList.Append("Error while starting simulation (" + e.Message + ")" + Environment.NewLine);
				FinishMainThread();
				throw new Exception(e.Message + " while starting process");
			}
			// Asynchronous reading starts only after a successful start, and Result becomes
			// Running last, so a failed Go never leaves Running behind.
			proc.BeginOutputReadLine();
			proc.BeginErrorReadLine();
			result = ExRes.Running;
		} // Go()


		/// <summary>
		/// Runs the given submit tool with -terse and the file, blocks until the tool closes its
		/// output, and returns the first space-separated token (empty for empty output). Result is
		/// set to Running, and only TryStopCondor resets it.
		/// </summary>
		public string GoCondor(string CondorSubpath, string filename_)
		{
			Process process2 = new Process();
			ProcessStartInfo condorstartinfo = new ProcessStartInfo(CondorSubpath, "-terse " + filename_);
			condorstartinfo.RedirectStandardOutput = true;
			condorstartinfo.UseShellExecute = false;
			condorstartinfo.CreateNoWindow = true;
			process2.StartInfo = condorstartinfo;

			process2.Start();
			string[] Jobnr_all = process2.StandardOutput.ReadToEnd().Split(' ');
			if (Jobnr_all.Length > 0)
			{
				result = ExRes.Running;
				return Jobnr_all[0];
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Only sets Result back to Idle so Go can be called again; no process or job is contacted.
		/// </summary>
		public void TryStopCondor()
		{
			result = ExRes.Idle;
		}

		/// <summary>
		/// Called on a thread-pool thread for every line of both streams; null Data marks the end
		/// of a stream and is skipped.
		/// </summary>
		private void procDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
			{
				switch (pelrerelVersion)
				{
					case InputFileType.galralia:
						// pelrerel3 and pelrerel++ are judged by these exact output lines, leading
						// space included. pelrerel.MSB and pelrerel.QCL are judged by exit code
						// instead.
						if (e.Data == " Thank you for using pelrerel3!" || e.Data == " Thanks for using pelrerel3!")
							success = true;
						break;
					case InputFileType.teltetor:
						if (e.Data == " DONE.")
							success = true;
						break;
				}

				// Serialises appends with GetOutputLines, which swaps in a new builder while
				// holding the same lock.
				lock (outputList)
				{
					if (TimeInLog)
					{
						int tickcount = Environment.TickCount - this.startTickCount;
						if (tickcount < 0)
							tickcount += -1;
						TimeSpan TS = TimeSpan.FromMilliseconds(tickcount);
						// Days are folded into hours, so runs past a day keep counting. Example:
						// 90061000 ms is 1 day 1:01:01 and prints 25:01:01.
						outputList.Append(String.Format("{0:00}:{1:00}:{2:00}", (TS.Days * 24 + TS.Hours), TS.Minutes, TS.Seconds) + " ");
					}
					if (MemoryInLog)
					{
						// Memory is read only while the process is alive; otherwise a fixed-width
						// placeholder keeps the columns aligned.
						if (!proc.HasExited)
						{
							try
							{
								// WARNING: exception here sometimes! (if simulation has been finished between the last test and this test!!!)
								// System.InvalidOperationException - Exception thrown at 0x75F40B28 (KernelBase.dll) in evtalio.exe: Microsoft C++ exception: std::exception at memory location 0x18EDD478..
								proc.Refresh();
								// Bytes become megabytes with five integer digits and three
								// decimals. Example: 1610612736 bytes gives "01536.000"; together
								// with the space this is 10 characters, the same width as both
								// placeholders.
								string RAM = (proc.VirtualMemorySize64 / 1024.0f / 1024.0f).ToString("00000.000", CultureInfo.InvariantCulture);
								outputList.Append(RAM + " ");

								int tickcount = Environment.TickCount - this.startTickCount;
								if (tickcount < 0)
									tickcount += -1;
								// Elapsed seconds with two decimals. Example: 12340 ms gives
								// "000012.34".
								MemoryLog.Append((tickcount / 1000.0f).ToString("000000.00", CultureInfo.InvariantCulture) + "\t" + RAM + Environment.NewLine);
							}
							catch
							{
								outputList.Append("  -----   ");
							}
						}
						else
							outputList.Append("   ---    ");

					}
					outputList.Append(e.Data + Environment.NewLine);
				}
			}
		} // process output merging


		/// <summary>
		/// Returns everything gathered since the last call and starts a new buffer; returns null
		/// when nothing was gathered.
		/// </summary>
		public string GetOutputLines()
		{
			lock (outputList)
			{
				if (outputList.Length > 0)
				{
					string s = outputList.ToString();
					outputList = new StringBuilder();
					return s;
				}

				outputList = new StringBuilder();
				return null;
			}
		}


		/// <summary>
		/// Needs a running process from Go, because FinishMainThread sets proc to null.
		/// </summary>
		public void Stop()
		{
			if (!proc.HasExited)
			{
				// Set before Kill, so FinishMainThread keeps Canceled instead of judging success,
				// and adds "(simulation canceled)" to the output.
				result = ExRes.Canceled;
				proc.Kill();
				// WARNING: exception here after simulation exited = deadlock
				if (!proc.WaitForExit(2000))
				{
					throw new Exception("Timeout while waiting for simulation to stop");
				}
			}
		}

		/// <summary>
		/// Exited fires on a worker thread; BeginInvoke queues FinishMainThread on the sync
		/// object's thread without waiting for it.
		/// </summary>
		private void procExited(Object sender, EventArgs e)
		{
			FinishDelegate FuncFinish = new FinishDelegate(FinishMainThread);
			syncObject.BeginInvoke(FuncFinish, null);
		}

		private delegate void FinishDelegate();

		/// <summary>
		/// Also called directly from Go's catch block on the caller's thread when starting fails.
		/// </summary>
		private void FinishMainThread()
		{
			try
			{
				// This WaitForExit overload also waits for redirected asynchronous output to reach
				// its end, so the last lines are in outputList before the result is judged.
				proc.WaitForExit();	// may be necessary to have output buffer available
			}
			catch { }
			Thread.Sleep(100);

			if (MemoryInLog)
			{
				// Written into simPath, overwriting any earlier memory_log.dat there.
				File.WriteAllText(Path.Combine(simPath, "memory_log.dat"), MemoryLog.ToString());
			}

			// WARNING: This has to be in the thread of the ALREADY CREATED Process object (I think)
			if (Result != ExRes.Canceled)
			{
				// pelrerel.MSB and pelrerel.QCL are judged by exit code 0. Reading ExitCode throws
				// when no process was started, which is reported as a failed start.
				if (pelrerelVersion == InputFileType.MSB)
				{
					try
					{
						if (proc.ExitCode == 0)
						{
							result = ExRes.Finished;
						}
						else
						{
							result = ExRes.Error;
							outputList.Append("(pelrerel.MSB exit code: " + proc.ExitCode.ToString() + ")" + Environment.NewLine);
						}
					}
					catch
					{
						result = ExRes.Error;
						outputList.Append("Simulation could not be started." + Environment.NewLine);
					}
				}
				else if (pelrerelVersion == InputFileType.QCL)
				{
					try
					{
						if (proc.ExitCode == 0)
						{
							result = ExRes.Finished;
						}
						else
						{
							result = ExRes.Error;
							outputList.Append("(pelrerel.QCL exit code: " + proc.ExitCode.ToString() + ")" + Environment.NewLine);
						}
					}
					catch
					{
						result = ExRes.Error;
						outputList.Append("Simulation could not be started." + Environment.NewLine);
					}
				}
				else
				{
					// pelrerel3 and pelrerel++ count as finished only if procDataReceived saw
					// their success line.
					if (success)
					{
						result = ExRes.Finished;
					}
					else
					{
						result = ExRes.Error;
					}
				}
			}
			else
			{
				lock (outputList)
				{
					outputList.Append("(simulation canceled)" + Environment.NewLine);
				}
			}
	
			// Handlers see the final Result and can still fetch the remaining output with
			// GetOutputLines.
			if (ExecuterFinished != null)
			{
				ExecuterFinished(this, EventArgs.Empty);
			}
			
			// Idle is set only after the handlers return; then the process object is released, so
			// Stop cannot be used until the next Go.
			result = ExRes.Idle;
			proc.Close();
			proc = null;

			// Waits 600 ms before deleting the copied files; failed deletes are ignored and the
			// files stay on disk.
			if (ExecFiles != null && !Properties.Settings.Default.DontDeleteExeCopy)
			{
				Thread.Sleep(600);
				foreach (string filename in ExecFiles)
				{
					try
					{
						File.Delete(filename);
					}
					catch { }
				}
			}
		} // FinishMainThread()

		#endregion


		#region Auxiliary Functions
		// Finds XML tag starting from StartPos and returns its position in input
		private int FindXMLTag(string file, string tag, int StartPos)
		{
			int tempxmlpos;
			for (tempxmlpos = file.IndexOf('<', StartPos); tempxmlpos >= 0; tempxmlpos = file.IndexOf('<', tempxmlpos + 1))
			{
				if (String.Compare(file.Substring(tempxmlpos + 1, tag.Length + 1), tag + ">", true) == 0)
				{
					return tempxmlpos;
				}
				else if (String.Compare(file.Substring(tempxmlpos + 1, 3), "!--", true) == 0)
				{
					tempxmlpos = file.IndexOf("-->", tempxmlpos + 1);
					// After the jump, the loop goes on from just past the comment's "-->".
					if (tempxmlpos <= 0)
					{
						throw new Exception("End of comment missing in XML file");
					}
				}
			}
			throw new Exception("Tag <" + tag + "> not found in XML file");
		}

		// Read text from input file that starts at StartPos
		private string GetXMLString(string file, int StartPos)
		{
			// Searching from StartPos + 1 keeps a '<' at StartPos itself from ending the value.
			int EndPos = file.IndexOf('<', StartPos + 1);
			if (EndPos < 0)
			{
				throw new Exception("Closing tag missing in XML file");
			}
			string sub = file.Substring(StartPos, EndPos - StartPos);
			sub = sub.Trim();
			if (sub[0] == '\"' && sub[sub.Length - 1] == '\"')
			{
				sub = sub.Substring(1, sub.Length - 2);
			}
			return sub;
		} // string GetXMLString()

		#endregion

	} // TheExecuter

} // namespace
