/*
 * Runs simulations on an HTCondor pool by calling its command-line tools through
 * HTCondorService.RunExe and keeping what it learns in application settings. GetPoolInfo probes
 * the collector for the master host and switches the emergency switch-off setting on when no host
 * is found. Otherwise it reads the domain and the pool name, which
 * GetAllowedCondorInstancesArgument later uses to turn the limited-instances setting into a
 * submit-file requirements line. GoCondor submits a job and records its cluster ID in a static job
 * list that every instance shares, and CheckJobStatus refreshes that list on each poll. Once the
 * result is Idle again, GetOutputLines gathers the run's files from the simulation output folder
 * into the run's folder and returns the job log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;

using evtalio.HTCondorUtils;
using evtalio.Exceptions;

namespace evtalio
{
	public class TheExecuterCondor : TheExecuterBase
	{
		#region data

		/// <summary>
		/// Cached pool layout, replaced on every InitOrUpdatePoolConfig call; its slot dictionary
		/// keys are the machine names matched against the limited-instances setting.
		/// </summary>
		private static PoolConfiguration poolConfig;
		/// <summary>
		/// Static job table shared by all instances. InitJobStatus or CheckJobStatus create it, and
		/// reset clears it, so CheckJobHost and ForceStopJob need a submit or a poll since the last
		/// reset.
		/// </summary>
		private static HTCondorJobList jobStatusList;
		/// <summary>
		/// Cleared by reset together with the job list.
		/// </summary>
		public static bool stopAllJobs;

		#endregion

		#region initialization

		/// <summary>
		/// Registers a freshly submitted cluster ID as Idle with an empty host, creating the shared
		/// list on first use; GoCondor calls it right after parsing the submit output.
		/// </summary>
		private static void InitJobStatus(int ID)
		{
			if (jobStatusList == null)
			{
				jobStatusList = new HTCondorJobList();
			}
			jobStatusList.AddJob(ID, JobStatusValue.Idle, "");
		}

		private static void InitOrUpdatePoolConfig()
		{
			poolConfig = HTCondorService.getCurrentPoolConfig();
		}

		#endregion

		#region get whole model state (condor, evtalio)

		/// <summary>
		/// Fills the pool name, master host and domain settings from the collector; every exception
		/// is swallowed, leaving whatever values were already set.
		/// </summary>
		public static void GetPoolInfo()
		{
			char[] newline = { '\r', '\n' };
			char[] space = { ' ' };

			string[] line;

			try
			{
				// Both names are reset first, so a failed probe shows placeholders instead of
				// values from an earlier pool.
				Properties.Settings.Default.CondorPoolName = "unknown";
				Properties.Settings.Default.CondorMasterHostName = "unknown";

				string masterHost = GetMasterHostName();
				Properties.Settings.Default.CondorMasterHostName = masterHost;

				// GetMasterHostName gives "unknown" on timeout and "unknown Master" on empty
				// output, and both contain "unknown"; any output containing ERROR also trips the
				// switch-off, which makes GetAllowedCondorInstancesArgument do nothing.
				if (masterHost.Contains("unknown") || (masterHost.ToUpper()).Contains("ERROR"))
				{
					Properties.Settings.Default.CondorEmergencySwitchOff = true;
					return;
				}

				// Lines of the collector listing; a line containing "@" plus the master host,
				// compared case-insensitively, names the pool before the '@'. For example,
				// "poolA@HOSTX" with master "hostx" gives "poolA". If several lines match, the
				// last one wins.
				line = HTCondorService.RunExe(Properties.Settings.Default.CondorStatusExecutable, "-collector").Split(newline, StringSplitOptions.RemoveEmptyEntries);

				// The domain is refreshed only once a usable master was found;
				// GetAllowedCondorInstancesArgument appends it to slot names.
				GetDomainName();

				for (int i = 0; i < line.Length; i++)
				{
					if (line[i].ToUpper().Contains("@" + masterHost.ToUpper()))
					{
						string[] split = line[i].Split('@');

						// A matching line that starts with '@' has an empty first part and is
						// recorded as "unknown Pool".
						if (split[0].Trim() != "")
						{
							Properties.Settings.Default.CondorPoolName = split[0];
						}
						else
						{
							Properties.Settings.Default.CondorPoolName = "unknown Pool";
						}
					}
				}
			}
			catch
			{
				;
			}
		}

		#endregion

		#region basic status data

		/// <summary>
		/// Returns the host on which the given job runs,
		/// or an empty string if the job is not known.
		/// </summary>
		internal static string CheckJobHost(int clusterJobID)
		{
			// Reads the list as CheckJobStatus last refreshed it; HTCondor is not queried here.
			if (jobStatusList.GetListOfJobIDs().Contains(clusterJobID))
				return jobStatusList.GetJobHost(clusterJobID);

			else
				return "";
		}

		/// <summary>
		/// Uses the query tool's -version output as a connection check: any FAILED, ERROR or
		/// TIMEOUT text, in any case, or any exception means false.
		/// </summary>
		public static bool IsAvailableLocalConnection()
		{
			try
			{
				// Reset first, so every false result leaves "unknown".
				Properties.Settings.Default.CondorVersionName = "unknown";
				char[] newline = { '\r', '\n' };

				string line1;

				line1 = HTCondorService.RunExe(Properties.Settings.Default.CondorQueryExecutable, "-version");
				// On success the version is the first output line after its first 16 characters,
				// with '$' turned into spaces and trimmed. Empty output or a first line shorter
				// than 16 characters throws and ends in the catch returning false.
				if (line1.ToUpper().Contains("FAILED") || line1.ToUpper().Contains("ERROR") || line1.ToUpper().Contains("TIMEOUT"))
				{
					return false;
				}
				else
				{
					// parse aswer. returns line by line: 1st line is version
					string[] lines = line1.Split(newline, StringSplitOptions.RemoveEmptyEntries);

					// version is always in the first line!
					Properties.Settings.Default.CondorVersionName = lines[0].Substring(16).Replace('$',' ').Trim();
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Builds the requirements line for submit files from CondorLimitedInstances and stores it
		/// in CondorLimitedInstancesArgument; with the emergency switch-off set, the previous
		/// argument stays untouched.
		/// </summary>
		public static void GetAllowedCondorInstancesArgument()
		{
			if (Properties.Settings.Default.CondorEmergencySwitchOff == true)
				return;

			InitOrUpdatePoolConfig();
			PoolConfiguration config = poolConfig;

			string domainName = Properties.Settings.Default.CondorUIDomainName;
			string limitedInstances = Properties.Settings.Default.CondorLimitedInstances;

			// An empty setting means no restriction, so the stored argument is cleared.
			if ("" == limitedInstances)
			{
				Properties.Settings.Default.CondorLimitedInstancesArgument = "";
				return;
			}

			// else: reassure that given cluster slots exist
			string newSubmitFileArgument = "requirements = (";

			bool isFirst = true;

			// Keeps each pool slot name that occurs anywhere in the setting, joined by ||. Setting
			// "nodeA,nodeB", domain "lab" and slots nodeA, nodeB, nodeC give: requirements =
			// (TARGET.Machine == "nodeA.lab" || TARGET.Machine == "nodeB.lab" ). The order follows
			// the dictionary's keys. If no slot matches, the text is "requirements = ( )".
			foreach (string clusterSlotName in config.SlotConfigurationDic.Keys)
			{
				if (limitedInstances.Contains(clusterSlotName))
				{
					if (!isFirst)
					{
						newSubmitFileArgument += " || ";
					}
					newSubmitFileArgument += "TARGET.Machine == \"" + clusterSlotName + "." + domainName + "\"";
					isFirst = false;
				}
			}
			newSubmitFileArgument += " )";

			Properties.Settings.Default.CondorLimitedInstancesArgument = newSubmitFileArgument;
		}

		/// <summary>
		/// Returns the first non-empty line of COLLECTOR_HOST_STRING. Only a timeout is caught
		/// here, after a blocking message box; other exceptions reach the caller, and GetPoolInfo
		/// swallows them.
		/// </summary>
		public static string GetMasterHostName()
		{
			char[] newline = { '\r', '\n' };

			string[] line;

			try 
			{
				line = HTCondorService.RunExe(Properties.Settings.Default.CondorStatusExecutable, "-af", "COLLECTOR_HOST_STRING").Split(newline, StringSplitOptions.RemoveEmptyEntries);
				return line.Length > 0 ? line[0] : "unknown Master";
			}
			catch (HTCondorTimeoutException)
			{
				System.Windows.Forms.MessageBox.Show(
					"HTCondor cluster not found. I tried for 5 seconds and then gave up.",
					"HTCondor not available (request timeout).",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error				
					);

				return "unknown";
			}
		}

		/// <summary>
		/// Stores the first line of the uiddomain attribute, or "unknown" on empty output or any
		/// exception.
		/// </summary>
		public static void GetDomainName()
		{
			char[] newline = { '\r', '\n' };

			string[] line;
			try
			{
				line = HTCondorService.RunExe(Properties.Settings.Default.CondorStatusExecutable, "-af", "uiddomain").Split(newline, StringSplitOptions.RemoveEmptyEntries);
				if (line.Length > 0)
				{
					Properties.Settings.Default.CondorUIDomainName = line[0];
				}
				else
				{
					Properties.Settings.Default.CondorUIDomainName = "unknown";
				}
			}
			catch
			{
				Properties.Settings.Default.CondorUIDomainName = "unknown";
			}
		}

		#endregion

		#region our own job pusher daemon

		/// <summary>
		/// Updates the list of jobs and returns the status of the given job.
		/// </summary>		
		public static JobStatusValue CheckJobStatus(int ID)
		{
			// With no list yet (no submit since reset), an empty one is created and every ID
			// reports NotFound; later calls replace the list with the refreshed one from
			// HTCondorService.updateJobList.
			if (jobStatusList == null)
			{
				jobStatusList = new HTCondorJobList();
				
			}

			else
			{
				jobStatusList = HTCondorService.updateJobList(jobStatusList);
			}

			if (jobStatusList.GetListOfJobIDs().Contains(ID))
				return jobStatusList.GetJobStatus(ID);
			else 
				return JobStatusValue.NotFound;
		}

		/// <summary>
		/// Runs the remove tool with the bare cluster ID only for Running or Idle jobs, then calls
		/// FinishJobWithoutProcess in every case without waiting for Condor. Returns the remove
		/// tool's output, or an empty string.
		/// </summary>
		public string ForceStopJob(int ID)
		{
			JobStatusValue status = jobStatusList.GetJobStatus(ID);

			string outputMessage = "";

			if (JobStatusValue.Running == status || JobStatusValue.Idle == status)
			{
				outputMessage = HTCondorService.RunExe(Properties.Settings.Default.CondorRemoveExecutable, ""+ID);
			}

			this.FinishJobWithoutProcess();

			return outputMessage;
		}

		/// <summary>
		/// After this, the next CheckJobStatus starts from an empty list.
		/// </summary>
		public static void reset()
		{
			jobStatusList = null;
			stopAllJobs = false;
		}

		#endregion

		#region file handling

		/// <summary>
		/// Gathers the files a finished run left in SimOutput into SimOutput/outputFolderName and
		/// deletes Condor leftovers; a failure outside the per-file handlers shows a message box
		/// instead of throwing.
		/// </summary>
		private void moveCondorLogFiles(string inputFilename, string outputFolderName)
		{
			// rename all files in outputfolder back to global name 
			try
			{
				inputFilename = Path.GetFileNameWithoutExtension(inputFilename);

				// check if outputfolder exist, if not create it
				string CondorResultFolderPath = Path.Combine(Properties.Settings.Default.SimOutput, outputFolderName);

				// A plain file bearing the folder's name is removed first, because
				// Directory.CreateDirectory throws when a file occupies that path.
				if (File.Exists(CondorResultFolderPath))
				{
					File.Delete(CondorResultFolderPath);
				}

				if (!Directory.Exists(CondorResultFolderPath))
				{
					Directory.CreateDirectory(CondorResultFolderPath);
				}

				DateTime filename_createTime = System.IO.File.GetCreationTime(CondorResultFolderPath);
				DateTime checklogTime;
				// The checkpoint and .dll passes handle a file only when the folder's creation
				// time minus the file's last access time is under 30 seconds. A file accessed
				// after the folder was created gives a negative difference and qualifies; one last
				// accessed 45 seconds earlier does not.
				TimeSpan res = TimeSpan.FromSeconds(30);

				//
				// get all pathes from files inside simpath folder, which are out of date (because the file exists already in condor results folder)
				//
				if (System.IO.Directory.Exists(CondorResultFolderPath))
				{
					// Blocks until the Condor process created in GoCondor has exited before any
					// listing.
					Condor.WaitForExit();
					
					// First pass covers every top-level file whose name starts with the input's
					// base name: empty files are deleted, and the rest replace any same-named file
					// in the result folder.
					string[] allExistingFilePathesFromSimPath 
						= System.IO.Directory.GetFiles(Properties.Settings.Default.SimOutput, inputFilename + "*.*", System.IO.SearchOption.TopDirectoryOnly);
					
					string fileExtension = ""; // for os. ext. to add on file name
					string fileWithoutExtension = ""; // for path without os. ext.
					
					if (allExistingFilePathesFromSimPath.Length > 0)
					{
						foreach (string fileToMove in allExistingFilePathesFromSimPath)
						{
							fileExtension = System.IO.Path.GetExtension(fileToMove);
							fileWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(fileToMove);

							try
							{ //Log-Files can be empty; we will delete them on the fly!
								if (System.IO.File.ReadAllBytes(fileToMove).Length == 0)
								{
									System.IO.File.Delete(fileToMove);
								}
								else
								{
									string checkFileInCondorResultsFolder = Path.Combine(CondorResultFolderPath, fileWithoutExtension + fileExtension);
									if (System.IO.File.Exists(checkFileInCondorResultsFolder))
										System.IO.File.Delete(checkFileInCondorResultsFolder);
									
									System.IO.File.Move(fileToMove,
										System.IO.Path.Combine(CondorResultFolderPath, fileWithoutExtension + fileExtension));
								}
							}
							catch
							{
								// Fallback when reading, deleting or moving throws: the source is
								// copied with overwrite and stays in place. If this copy fails
								// too, the outer catch ends the remaining passes.
								System.IO.File.Copy(fileToMove,
											System.IO.Path.Combine(CondorResultFolderPath, fileWithoutExtension + fileExtension), true);
							}
						}
					}

					// Condor Checkpoints files
					allExistingFilePathesFromSimPath = System.IO.Directory.GetFiles(Properties.Settings.Default.SimOutput, "*.ad*", System.IO.SearchOption.TopDirectoryOnly);

					// Second pass treats *.ad* files like the first pass, but only those inside
					// the 30-second window; the others stay in SimOutput.
					if (allExistingFilePathesFromSimPath.Length > 0)
					{
						
						foreach (string fileToMove in allExistingFilePathesFromSimPath)
						{
							fileExtension = System.IO.Path.GetExtension(fileToMove);
							fileWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(fileToMove);

							//  moved those files back to the output directory
							checklogTime = System.IO.File.GetLastAccessTime(fileToMove);
							if ((filename_createTime.Subtract(checklogTime) < res))
							{
								try
								{ // files are not always empty, s. comment in earlier loop!
									if (System.IO.File.ReadAllBytes(fileToMove).Length == 0)
									{
										System.IO.File.Delete(fileToMove);
									}
									else
									{
										string pathToFileToOverwrite = Path.Combine(CondorResultFolderPath, fileWithoutExtension + fileExtension);
										
										if (System.IO.File.Exists(pathToFileToOverwrite))
											System.IO.File.Delete(pathToFileToOverwrite);

										System.IO.File.Move(fileToMove, pathToFileToOverwrite);
									}
								}
								catch
								{
									System.IO.File.Copy(fileToMove,
										System.IO.Path.Combine(CondorResultFolderPath, fileWithoutExtension+fileExtension), true);
								}
							}

							else continue;
						}
					}

					//
					// some error files need to be deleted too... maybe connection was closed while simulation writed to file
					//
					allExistingFilePathesFromSimPath = System.IO.Directory.GetFiles(Properties.Settings.Default.SimOutput, "*.dll", System.IO.SearchOption.TopDirectoryOnly);
					// Third pass deletes *.dll files inside the same window and ignores failures.
					if (allExistingFilePathesFromSimPath.Length > 0)
					{
						foreach (string fileToMove in allExistingFilePathesFromSimPath)
						{
							checklogTime = System.IO.File.GetLastAccessTime(fileToMove);
							if ((filename_createTime.Subtract(checklogTime) < res))
							{
								try
								{
									System.IO.File.Delete(fileToMove);
								}
								catch
								{
									// just let the file there, its just one k of data waste for each failing run 
								}
							}
							else
								continue;
						}
					}

					// Fourth pass deletes every top-level file with "condor" in its name, with no
					// time check and ignoring failures.
					allExistingFilePathesFromSimPath = System.IO.Directory.GetFiles(Properties.Settings.Default.SimOutput, "*condor*.*", System.IO.SearchOption.TopDirectoryOnly);
					if (allExistingFilePathesFromSimPath.Length > 0)
					{
						foreach (string fileToMove in allExistingFilePathesFromSimPath)
						{
							// just let the file there, its just one k of data waste for each failing run 
							try
							{
								System.IO.File.Delete(fileToMove);
							}
							catch
							{
							}
						}
					}
					// A failing delete here goes to the outer message box.
					if (System.IO.File.Exists(Path.Combine(Properties.Settings.Default.SimOutput, ".chirp.config")))
					{
						System.IO.File.Delete(Path.Combine(Properties.Settings.Default.SimOutput, ".chirp.config"));
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Moving HTCondor result files failed. " + e);
			}
		}

		#endregion

		#region starting a Condor job

		/// <summary>
		/// starts a job without monitoring job status 
		/// in the main pelrerel console
		/// </summary>
		/// <param name="CondorSubpath">path to condor_submit.exe</param>
		/// <param name="filename_">actual input file</param>
		/// <returns>cluster ID of the submitted job, or 0</returns>
		public int GoCondor(string CondorSubpath, string filename_, InputFileType inputfileType, string inputfileNameWithoutExtension)
		{
			string CondorResultPath = "";

			try
			{
				// A second submit while this instance is not Idle is refused; the catch below logs
				// it and rethrows it with only its message.
				if (Result != ExRes.Idle)
				{
					throw new Exception("Simulation already running");
				}

				// Custom runs get a new subfolder of SimOutput named from the input base name plus
				// the date extension. Other types run directly in SimOutput, where GetOutputLines
				// later sorts their files.
				if (inputfileType == InputFileType.custom)
				{
					var rootDir = new DirectoryInfo(Properties.Settings.Default.SimOutput);
					rootDir.CreateSubdirectory(inputfileNameWithoutExtension + calcDateExtension());
					CondorResultPath = Path.Combine(Properties.Settings.Default.SimOutput, inputfileNameWithoutExtension + calcDateExtension());
				}
				else // pelrerel++, galralia, etc.
				{
					CondorResultPath = Properties.Settings.Default.SimOutput;
				}

				//just start the condor daemon, do not watch him over the whole time!
				Condor = new Process();
				// Starts the submit tool with -terse and the quoted submit file. Both output
				// streams are captured, no window is shown, and the run folder is the working
				// directory.
				ProcessStartInfo startInfo = new
					ProcessStartInfo(CondorSubpath, "-terse \"" + filename_ + "\"")
					{
						RedirectStandardOutput = true,
						RedirectStandardError = true,
						UseShellExecute = false,
						CreateNoWindow = true,
						WorkingDirectory = CondorResultPath
					};

				Condor.StartInfo = startInfo;
				Condor.Start();

				// get output (also from error): error output is thrown as exception, stdOut holds the job ID
				string err = Condor.StandardError.ReadToEnd();
				// Any text on standard error counts as a failed submit.
				if (err.Length > 0)
				{
					throw new Exception(err);
				}

				string condorStdOut = Condor.StandardOutput.ReadToEnd();

				// The -terse output begins with a range such as "123.0 - 123.0". The first
				// space-separated token, cut at its first '.', gives cluster ID 123. A token
				// without '.' makes Substring throw, and that goes to the catch below.
				string[] jobIDs = condorStdOut.Split(' ');

				if (jobIDs.Length > 0)
				{
					result = ExRes.Running;
					int jobID = int.Parse(jobIDs[0].Substring(0, jobIDs[0].IndexOf('.')));
					InitJobStatus(jobID);

					return jobID;
				}
				else
				{
					return 0;
				}
			}
			catch (Exception e)
			{
				// The error is appended to the output log and FinishMainThread runs before the
				// rethrow, so the caller sees the failure and the end of the run.
				outputList.Append("Error while starting simulation (" + e.Message + ")" + Environment.NewLine);
				FinishMainThread();
				throw new Exception(e.Message);
			}
		}

		#endregion

		#region terminating a Condor job

		/// <summary>
		/// Only puts the result back to Idle, which lets GetOutputLines collect files on its next
		/// call.
		/// </summary>
		public void CheckCondorProcessForTermination()
		{
			result = ExRes.Idle;
		}

		/// <summary>
		/// Returns an empty string while the result is not Idle. When Idle, it first moves files
		/// into the output folder for runs that are not custom, then reads the job log from the
		/// input base name and the output folder; each Idle call repeats the move.
		/// </summary>
		public override string GetOutputLines()
		{
			if (result == ExRes.Idle)
			{
				if (pelrerelVersion != InputFileType.custom){ //galralia,nn2,teltetor,..
					moveCondorLogFiles(this.inputFile, this.outputFolder);
				}

				return HTCondorService.getLogFile(Path.GetFileNameWithoutExtension(inputFile), outputFolder);
			}
			else
			{
				return "";
			}
		}

		#endregion
	}
}
