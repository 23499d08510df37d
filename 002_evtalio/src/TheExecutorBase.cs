using System;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Medallion.Shell;

namespace evtalio
{
	public class TheExecutorBase
	{
		public enum ExRes { Running, 
		                    Finished, 
		                    Error, 
		                    Canceled, 
		                    Idle };
		
		protected StringBuilder outputList = new StringBuilder(256);
		
		private readonly object outputLock = new object();
		
		protected ExRes result = ExRes.Idle;
		
		/// <summary>
		/// ExRes.Running..still running: process was started and not yet exited
		/// ExRes.Finished..sucessfully completed simulation
		/// ExRes.Error..simulation could not be started or exit with error
		/// ExRes.Canceled..user canceled the simulation
		/// ExRes.Idle..waiting for new order (no simulation in progress)
		/// </summary>
		public ExRes Result 
		{
			get { return result; }
		}
		
		protected string inputFile = "";
		/// <summary>
		/// Filename of input file
		/// </summary>
		public string InputFile
		{
			get { return inputFile; }
			// A new input file needs its type detected again, so a reused executor does not keep
			// the previous file's type.
			set { inputFile = value; pelrerelVersion = InputFileType.unknown; }
		}
		
		protected string outputFolder = "";
		/// <summary>
		/// absolute path of folder for output files
		/// </summary>
		public string OutputFolder
		{
			get { return outputFolder; }
			set { outputFolder = value; }
		}
		
		protected string logFile = "";
		/// <summary>
		/// absolute path of evtalio log file
		/// </summary>
		public string LogFile
		{
			get { return logFile; }
		}

		protected string simPath = "";
		/// <summary>
		/// path where original input files are located
		/// </summary>
		public string SimPath
		{
			get { return simPath; }
		}

		/// <summary>
		/// full path of file containing the sweeps
		/// not producing the most time consuming sweeps,
		/// only completing the output file path definitions.
		/// </summary>
		protected string workingInputFile = "";
		
		protected InputFileType pelrerelVersion;
		/// <summary>
		/// Version of pelrerel needed (2 or 3)
		/// depends on the input file, which is loaded.
		/// </summary>
		public InputFileType PelrerelVersion
		{
			get { return pelrerelVersion; }
		}
		
		private int batchLine;
		/// <summary>
		/// Line in TheBatch (if in batch mode)
		/// </summary>
		public int BatchLine
		{
			get { return batchLine; }
			set { batchLine = value; }
		}

		protected int startTickCount;
		/// <summary>
		/// Time when simulation started (TickCount counter)
		/// </summary>
		public int StartTickCount
		{
			get { return startTickCount; }
		}
		
		public int tempTickCount;
		
		public int TempTickCount
		{
			get { return tempTickCount; }
			set { tempTickCount = value; }
		}
		
		protected bool TimeInLog;
		protected bool MemoryInLog;
		
		/// <summary>
		/// Event occuring when process is finished
		/// </summary>
		public event ExecuterFinishedEventHandler ExecuterFinished;
		
		/// <summary>
		/// Object with which the executers main thread can be synchronized
		/// </summary>
		private ISynchronizeInvoke syncObject;
		
		public static string[] InputFileTypeDisplay =
                                      new string[]
									  {
                                      "unknown file type",
                                      "input file for pelrerel³",
                                      "input file for pelrerel++",
                                      "input file for pelrerel.MSB",
                                      "input file for pelrerel.MSB (run by pelrerel++)",
                                      "input file for pelrerel.MSB in NEGF syntax (run by pelrerel++)",
                                      "input file for pelrerel.QCL",
                                      "input file for pelrerel.NEGF",
                                      "input file for pelrerel.NEGF (.negf syntax)",
                                      "input file for custom executable",
                                      "keywords file for pelrerel³",
                                      "material database for pelrerel³",
                                      "material database for pelrerel++",
                                      "material database for pelrerel.MSB and pelrerel.QCL",
                                      "material database for pelrerel.MSB in NEGF syntax"
						              };
		
		/// <summary>
		/// check which version of pelrerel is needed
		/// </summary>
		/// <param name="InputFileText">Text in the pelrerel-input-file</param>
		/// <returns>Type of the file</returns>
		public static InputFileType GetPelrerelVersion(string InputFileText)
		{
			// The keywords-file check runs first because its identifier with the appended "X" must
			// win over the plain input-file identifier; the order of the checks decides which type
			// is returned when several identifiers occur.
			if (Properties.Settings.Default.nn3kwIdentifier != "" && HasIdentifier(InputFileText, Properties.Settings.Default.nn3kwIdentifier+"X")) {   // v4.1rc4 bugfix
				return InputFileType.nnkw;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierGalralia)) {
				return InputFileType.galralia;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierTeltetor)) {
				return InputFileType.teltetor;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierMSBnnpNgf)) {
				return InputFileType.MSBnnpNgf;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierMSB)) {
				// An MSB input file is run by pelrerel++ when the expert setting says so.
				return Properties.Settings.Default.UseTeltetorForMSB ? InputFileType.MSBnnp : InputFileType.MSB;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierQCL)) {
				return InputFileType.QCL;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierNEGFngf)) {
				return InputFileType.NEGFngf;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierNEGF)) {
				return InputFileType.NEGF;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.nn3dbIdentifier)) {
				return InputFileType.nn3db;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.nnpdbIdentifier)) {
				return InputFileType.nnpdb;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierMSBdbNgf)) {
				return InputFileType.MSBdbNgf;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.MSBdbIdentifier)) {
				return InputFileType.MSBdb;
			} else if (HasIdentifier(InputFileText, Properties.Settings.Default.IdentifierCustom)) {
				return InputFileType.custom;
			} else {
				return InputFileType.unknown;
			}
		}
		
		/// <summary>
		/// Case-insensitive search; an identifier that is not configured (empty) matches nothing.
		/// </summary>
		private static bool HasIdentifier(string InputFileText, string identifier)
		{
			return !string.IsNullOrEmpty(identifier) && InputFileText.IndexOf(identifier, StringComparison.InvariantCultureIgnoreCase) > -1;
		}
		
		protected void ProcDataReceived(object sender, DataReceivedEventArgs e)
		{
			// A null Data marks the end of the redirected stream and is not logged.
			if (e.Data != null) {
				// look for strings that indicate a success and write to success variable
				switch (pelrerelVersion) {
					case InputFileType.galralia:
						if (e.Data == " Thank you for using pelrerel3!"
						    ||e.Data == " Thanks for using pelrerel3!") { // from v4.0.0
							success = true;
						}
						break;
					case InputFileType.teltetor:
					case InputFileType.MSBnnp:    // run by the pelrerel++ executable
					case InputFileType.MSBnnpNgf:
						if (e.Data == " DONE.") {
							success = true;
						}
						break;
				}
				// write to the output list
				lock (outputLock) {
					if (TimeInLog) {
						// TickCount wraps about every 24.9 days, so the difference can go
						// negative; negative values are shifted by one more millisecond before
						// formatting.
						int time = Environment.TickCount-startTickCount;
						if (time < 0) {
							time = time - 1;
						}
						
						TimeSpan ts = TimeSpan.FromMilliseconds(time);

						// Hours include whole days so the field can exceed 24, e.g. 90061000 ms
						// gives "25:01:01".
						outputList.Append(string.Format("{0:00}:{1:00}:{2:00}", ts.Days*24 + ts.Hours,
						                                ts.Minutes, ts.Seconds) + " ");
					}
					
					if (MemoryInLog) {
						// Memory is read only while the process is alive; a failed read prints
						// dashes so the columns stay aligned.
						if (!proc.HasExited) {
							try {
								proc.Refresh();
								// Working set in MiB with one decimal, right-aligned to 6
								// characters, e.g. 157286400 bytes gives " 150.0".
								string memory = string.Format ("{0, 6}", (proc.WorkingSet64/1024f/1024f).ToString("0.0", CultureInfo.InvariantCulture));
								outputList.Append(memory + "  ");
								
								int time = 0;
								time = Environment.TickCount-startTickCount;
								if (time < 0) {
									time = time - 1;
								}
								// Each entry is seconds since start and memory, tab-separated,
								// later written to memory_log.dat.
								MemoryLog.Append((time/1000f).ToString("000000.00", CultureInfo.InvariantCulture) + "\t" + memory + Environment.NewLine);
							}
							catch {
								outputList.Append("  -----   ");
							}
						} else {
							outputList.Append("   ---    ");
						}
					}
					
					// write console output to outputlist
					outputList.Append(e.Data + Environment.NewLine);
				}
			}
		}
		
		/// <summary>
		/// Returns the text gathered since the last call and starts a fresh buffer; returns null
		/// when nothing was gathered.
		/// </summary>
		public virtual string GetOutputLog()
		{
			lock (outputLock) {
				if (outputList.Length > 0) {
					string results = outputList.ToString();
					outputList = new StringBuilder();
					return results;
				} else {
					outputList = new StringBuilder();
					return null;
				}
			}
		}
		
		/// <summary>
		/// Result is set to Canceled before Kill so FinishMainThread reports cancellation instead
		/// of judging the exit code.
		/// </summary>
		public virtual void Stop()
		{
			if (!proc.HasExited) {
				result = ExRes.Canceled;
				if (Properties.Settings.Default.killChildProcesses)
					KillChildren(proc.Id);
				proc.Kill();

				// Throws if the process has not exited within 2 seconds of Kill.
				if (!proc.WaitForExit(2000)) {
					throw new Exception("Timeout while waiting for simulation to stop");
				}
			}
		}
		
		/// <summary>
		/// Kills the processes the simulation started and theirs, the deepest first (the option "Kill whole
		/// process tree"). pgrep lists a process's children on Unix; Windows answers through WMI.
		/// </summary>
		private static void KillChildren(int parent)
		{
			var children = new System.Collections.Generic.List<int>();
			if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
				foreach (var child in new System.Management.ManagementObjectSearcher("SELECT ProcessId FROM Win32_Process WHERE ParentProcessId=" + parent).Get())
					children.Add(Convert.ToInt32(child["ProcessId"]));
			} else {
				var pgrep = Process.Start(new ProcessStartInfo("pgrep", "-P " + parent) { UseShellExecute = false, RedirectStandardOutput = true });
				foreach (string child in pgrep.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
					children.Add(int.Parse(child));
			}
			foreach (int child in children) {
				KillChildren(child);
				try { Process.GetProcessById(child).Kill(); } catch (ArgumentException) { }   // it ended meanwhile
			}
		}

		/// <summary>
		/// Returns a string containing the last recorded date and/or time, depending on the settings in evtalio.exe settings dialog.
		/// </summary>
		/// <returns></returns>
		public string CalcDateExtension()
		{
			if (!evtalio.Properties.Settings.Default.IncludeDateInOutputFolderName) {
				return "";
			} else {
				DateTime thisMomentNow = DateTime.Now;
				// Example: 5 March 2024, 14:07:09 gives "_2024_03_05-14_07_09".
				string _dateExtension = "_" + thisMomentNow.Year.ToString("0000")
					             + "_" + thisMomentNow.Month.ToString("00")
					             + "_" + thisMomentNow.Day.ToString("00")
					             + "-" + thisMomentNow.Hour.ToString("00")
					             + "_" + thisMomentNow.Minute.ToString("00")
					             + "_" + thisMomentNow.Second.ToString("00");
				return _dateExtension;
			}
		}

		/// <summary>
		/// Runs on a process thread; the finish work is marshalled to the synchronizing object, and
		/// nothing happens if none is set.
		/// </summary>
		protected void ProcExited(object sender, EventArgs e)
		{
			FinishDelegate fhs = new FinishDelegate(FinishMainThread);
			if (syncObject != null) {
				syncObject.BeginInvoke(fhs, null);
			}
		}
		
		private delegate void FinishDelegate();
		
		protected void FinishJobWithoutProcess()
		{
			if (ExecuterFinished != null) {
				ExecuterFinished(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Runs the end-of-run sequence: decide the result, raise ExecuterFinished, then reset to
		/// Idle and release the process, in that order so handlers still see the final result.
		/// </summary>
		protected void FinishMainThread()
		{
			// WaitForExit may throw when no process was started, as on the GoCondor error path;
			// that is ignored.
			try
			{
				proc.WaitForExit();
			}
			catch
			{}
			// Short pause so trailing output events can arrive before the result is judged.
			System.Threading.Thread.Sleep(100);
			
			if (MemoryInLog) {
				File.WriteAllText(Path.Combine(simPath, "memory_log.dat"), MemoryLog.ToString());
			}
			
			if (Result != ExRes.Canceled) {
				
				if (pelrerelVersion == InputFileType.MSB || pelrerelVersion == InputFileType.QCL || pelrerelVersion == InputFileType.NEGF
				    || pelrerelVersion == InputFileType.NEGFngf || pelrerelVersion == InputFileType.custom) {
					// MSB 1D has no input reader program in C#, thus the success variable can't be used;
					// it, the NEGF executable (QCL and NEGF input files) and a custom executable
					// report by exit code: 0 means the simulation is complete.
					string program = pelrerelVersion == InputFileType.MSB ? "pelrerel.MSB"
						: pelrerelVersion == InputFileType.QCL ? "pelrerel.QCL"
						: pelrerelVersion == InputFileType.custom ? "Custom executable" : "pelrerel.NEGF";
					try {
						// Reading ExitCode throws if the process never started, which is reported
						// as a start failure.
						if (proc.ExitCode == 0) {
							result = ExRes.Finished;
						} else {
							result = ExRes.Error;
							outputList.Append("(" + program + " exit code: " + proc.ExitCode + ")" + Environment.NewLine);
						}
					} catch {
						result = ExRes.Error;
						outputList.Append("Simulation could not be started." + Environment.NewLine);
					}
				} else if (success) {
					result = ExRes.Finished;
				} else {
					result = ExRes.Error;
				}
				
				
			} else {
				lock (outputLock) {
					outputList.Append("(simulation canceled)" + Environment.NewLine);
				}
			}
			
			if (ExecuterFinished != null) {
				ExecuterFinished(this, EventArgs.Empty);
			}
			
			// Reset only after the event, so handlers read Finished, Error or Canceled.
			result = ExRes.Idle;
			
			if (proc != null) {
				proc.Close();
			}
			proc = null;
			
			// clean up execs
			if (ExecFiles != null && Properties.Settings.Default.DontDeleteExeCopy == false) {
				// Waits before deleting the executable copies so the exited process releases them;
				// failed deletions are ignored.
				System.Threading.Thread.Sleep(600);
				foreach (string f in ExecFiles) {
					try {
						File.Delete(f);
					} catch {
					}
				}
			}
		}
		
		protected string[] ExecFiles;
		
		public TheExecutorBase(ISynchronizeInvoke synchronizeInvoke)
		{
			syncObject = synchronizeInvoke;
		}
		
		protected Process proc;
		
		protected StringBuilder MemoryLog;
		
		protected bool success;
	}
}
