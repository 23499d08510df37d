/*
 * Connects the program to an HTCondor pool by running the HTCondor command-line tools through the
 * injected runner and parsing their text or XML output. Pool layout comes from the status tool's
 * XML and becomes a PoolConfiguration. Job states come from the query tool's XML, cached for one
 * second, and from the history tool for jobs that have left the queue. PrepareJob writes a submit
 * description file to the temp folder, and StartJob runs the submit tool on it. An emergency
 * switch-off flag in the settings makes most calls return early, and RunExe turns it on when a
 * tool fails or times out. The machine limits live in a static field shared by all instances;
 * PrepareJob needs them set first, through InitMachineLimits or SetCurrentMachineLimits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using evtalio.HTCondorService.Exceptions;
using evtalio.Exceptions;
using evtalio.RemoteExecutionService;
using evtalio.RemoteExecutionService.Exceptions;
using evtalio.RemoteExecutionService.Job;
using evtalio.RemoteExecutionService.Pool;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using NLog;

namespace evtalio.HTCondorService
{
    public class HTCondorRemoteExecutionService : IRemoteExecutionService
    {
        /// <summary>
        /// Suffixes added to an input file's base name to name the HTCondor event log, the job's
        /// standard output and its standard error. PrepareJob writes these names into the submit
        /// file with spaces changed to underscores. GetLogFile reads them back, building the names
        /// from the name it is given.
        /// </summary>
        public const string HTCONDOR_LOG_EXT = "_condor.log";
        public const string HTCONDOR_NN_LOG_EXT = ".log";
        public const string HTCONDOR_ERROR_LOG_EXT = "_error.log";

        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private readonly IHTCondorRunner _htCondorRunner;
        private readonly IHTCondorConfiguration _htCondorConfiguration;
        private readonly IRemoteExecutionSettings _remoteExecutionSettings;
        private readonly IMessageBox _messageBox;

        /// <summary>
        /// Static fields, so every instance shares them. lastQueryOutput and lastQueryTimestamp
        /// form the one-entry cache of GetCondorExeOutputForAttributeListXML. currentMachineLimits
        /// stays null until InitMachineLimits or a SetCurrentMachineLimits overload assigns it.
        /// </summary>
        private static string lastQueryOutput = "";
        private static ExecutionConfiguration currentMachineLimits;
        private static DateTime lastQueryTimestamp = DateTime.MinValue;

        /// <summary>
        /// Only stores the collaborators. No HTCondor tool is run until a method needs one.
        /// </summary>
        public HTCondorRemoteExecutionService(IHTCondorRunner htCondorRunner, IHTCondorConfiguration htCondorConfiguration, IRemoteExecutionSettings remoteExecutionSettings, IMessageBox htMessageBox)
        {
            _htCondorRunner = htCondorRunner;
            _htCondorConfiguration = htCondorConfiguration;
            _remoteExecutionSettings = remoteExecutionSettings;
            _messageBox = htMessageBox;
        }

        public string GetRemoteServiceName()
        {
            return _htCondorConfiguration.getHTCondorServiceName();
        }

        public int GetRemoteTimerIntervall()
        {
            return _htCondorConfiguration.getHTSimTimerIntervalCondor();
        }

        /// <summary>
        /// Returns an empty PoolConfiguration when the switch-off flag is set or when any step
        /// fails. In those cases the problem is shown in a message box and not thrown. Otherwise
        /// the status tool's XML and the pool name from GetPoolName are combined. GetPoolName runs
        /// two more tool calls and may itself turn on the switch-off flag.
        /// </summary>
        public PoolConfiguration GetPoolConfiguration()
        {
            PoolConfiguration poolConfiguration = new PoolConfiguration();

            if (_remoteExecutionSettings.getRemoteServiceEmergencySwitchOff())
            {
                return poolConfiguration;
            }

            try
            {
                XDocument xdoc = GetCurrentPoolConfigXML();
                poolConfiguration = new PoolConfiguration(GetPoolName(), xdoc);

                // Side effect: the pool's total thread count becomes the default maximum number of
                // parallel executions in the settings. Callers such as IsPoolAvailable therefore
                // refresh that setting too.
                _remoteExecutionSettings.setRemoteServiceDefaultMaxExe(poolConfiguration.totalNrOfThreads);
            }
            catch (Exception ex) when
            (ex is HTCondorPoolNotAvailableException || ex is RemoteExecutionTimeoutException)
            {
                ReportHTCondorTimeoutToUser(ex);
            }
            catch (ArgumentException ex)
            {
                _messageBox.Show("Could not successfully inquire the HTCondor pool configuration." + Environment.NewLine
                    + "If this problem persists after a restart of the HTCondor services, send a screenshot of this message box to the pelrerel support team. Please additionally send a screenshot of the condor_status output." + Environment.NewLine
                    + "Debug info: " + ex.Message, "HTCondor Pool Configuration", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                _messageBox.Show("Could not successfully inquire the HTCondor pool configuration. There may be a problem with this service, please try again later." + Environment.NewLine
                    + "Debug info: " + ex.Message, "HTCondor Pool Configuration", System.Windows.Forms.MessageBoxButtons.OK);
            }

            return poolConfiguration;
        }

        /// <summary>
        /// True only when the switch-off flag is clear and the pool configuration reports a
        /// non-empty HTCondor version. Because GetPoolConfiguration returns an empty configuration
        /// on its own handled failures, those also give false here.
        /// </summary>
        public bool IsPoolAvailable()
        {
            if (_remoteExecutionSettings.getRemoteServiceEmergencySwitchOff())
            {
                return false;
            }

            string condorVersion;

            try
            {
                condorVersion = GetPoolConfiguration().CondorVersion;
            }
            catch (Exception)
            {
                return false;
            }

            return ("" != condorVersion && null != condorVersion);
        }

        /// <summary>
        /// Runs the query tool with -version and treats any output containing FAILED, ERROR or
        /// TIMEOUT, in any letter case, as no connection. Any exception also gives false. When the
        /// switch-off flag is set, RunExe returns an empty string, which none of these checks
        /// rejects.
        /// </summary>
        public bool IsLocalConnectionAvailable()
        {
            try
            {
                char[] splitvalues = new char[2] { '\r', '\n' };

                String output = RunExe(_htCondorConfiguration.getHTCondorQueryExecutable(),
                    new string[] { "-version" });

                if (output.ToUpper().Contains("FAILED") || output.ToUpper().Contains("ERROR") || output.ToUpper().Contains("TIMEOUT"))
                {
                    return false;
                }

                // ReSharper disable once UnusedVariable
                String[] outputLines1 = output.Split(splitvalues, StringSplitOptions.RemoveEmptyEntries);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Merges the caller's job list with the live queue state and returns it. It returns null
        /// when switched off, and a new empty list if the queue query times out. newjobList is the
        /// same object as the argument, so every AddJob here writes into the caller's list.
        /// Exceptions other than a timeout, such as InvalidDataException from the XML parsing, are
        /// not caught here.
        /// </summary>
        public RemoteJobInfoList UpdateJobList(RemoteJobInfoList hTCondorJobStatusList)
        {
            if (_remoteExecutionSettings.getRemoteServiceEmergencySwitchOff())
            {
                return null;
            }

            RemoteJobInfoList currentStatusList;
            RemoteJobInfoList newjobList;

            try
            {
                currentStatusList = GetCurrentStatusJobList();
            }
            catch (RemoteExecutionTimeoutException ex)
            {
                ReportHTCondorTimeoutToUser(ex);
                return new RemoteJobInfoList();
            }

            newjobList = hTCondorJobStatusList;

            // The IDs are copied into a new list first, because the loop calls AddJob on the same
            // list it takes them from.
            List<int> jobIDList = new List<int>(hTCondorJobStatusList.GetListOfJobIDs());
            foreach (int jobID in jobIDList)
            {
                JobStatusValue jobNew = hTCondorJobStatusList.GetJobStatus(jobID);
                string hostNew = hTCondorJobStatusList.GetJobHost(jobID);
                JobStatusValue jobCurrent = currentStatusList.GetJobStatus(jobID);

                // Cases are checked in order. A Completed job is kept as is. If the switch-off
                // flag is now set, which a tool failure during this update can cause, each job
                // becomes Removed unless it is Submission_err. A job missing from the queue is
                // looked up in the history and becomes Idle if the history does not know it
                // either. Any other job takes its queue status and host.
                if (JobStatusValue.Completed == jobNew)
                {
                    newjobList.AddJob(jobID, jobNew, hostNew);
                } else if (_remoteExecutionSettings.getRemoteServiceEmergencySwitchOff())
                    {
                        if (JobStatusValue.Submission_err == jobNew)
                        {
                            newjobList.AddJob(jobID, jobNew, hostNew);
                        }
                        else
                        {
                            newjobList.AddJob(jobID, JobStatusValue.Removed, hostNew);
                        }
                } else if (JobStatusValue.NotFound == jobCurrent)
                {
                    // The queue does not list completed or removed jobs, so the history tool
                    // supplies their final status and last execution host.
                    JobStatusValue historyStatus = CheckCondorHistoryForStatus(jobID);
                    if (JobStatusValue.NotFound == historyStatus)
                    {
                        newjobList.AddJob(jobID, JobStatusValue.Idle, hostNew);
                    }
                    else
                    {
                        string lastRemoteHost = CheckCondorHistoryForLastRemoteHost(jobID);
                        newjobList.AddJob(jobID, historyStatus, lastRemoteHost);
                    }

                }
                else
                {
                    string currentHost = currentStatusList.GetJobHost(jobID);

                    // The queue may give no host, for example for a job that has not started yet.
                    // GetNewJobHost then tries the query and history tools, depending on the
                    // status.
                    if (currentHost == null || currentHost == "")
                    {
                        currentHost = GetNewJobHost(jobID, jobCurrent);
                    }

                    newjobList.AddJob(jobID, jobCurrent, currentHost);
                }
            }
            return newjobList;
        }

        /// <summary>
        /// Shows the full exception text in a message box titled with the configured service name,
        /// and also logs it.
        /// </summary>
        private void ReportHTCondorTimeoutToUser(Exception ex)
        {
            _messageBox.Show("Currently there is no " + _htCondorConfiguration.getHTCondorServiceName() + " pool available. Please send us a screenshot of this dialog." + Environment.NewLine +
                                      "Debug info: " + ex.ToString() + Environment.NewLine, "HTCondor pool exception");
            logger.Error(ex, "HTCondor pool exception");
        }

        /// <summary>
        /// For a Running job, asks the query tool for the last remote host. The Check helpers
        /// return "unknown" rather than an empty string, so the history lookup only runs for jobs
        /// that are not Running and whose status sorts after Idle in the enum. Idle and earlier
        /// statuses keep an empty host.
        /// </summary>
        private string GetNewJobHost(int jobID, JobStatusValue jobStatusNew)
        {
            string jobHost = "";

            if (jobStatusNew == JobStatusValue.Running)
            {
                jobHost = CheckCondorQueryForLastRemoteHost(jobID);
            }

            if (jobHost == "" && jobStatusNew > JobStatusValue.Idle)
            {
                jobHost = CheckCondorHistoryForLastRemoteHost(jobID);
            }

            return jobHost;
        }

        /// <summary>
        /// Checks and builds one job, writes its submit description file, and returns debug text,
        /// which is empty unless debug output is enabled. Checks run in this order: machine-limit
        /// expression, known missing-file and license errors for the file type, CPU request against
        /// the pool's slots, then target OS. The submit-command class depends on the input file
        /// type, and its CheckFiles must report no missing file before anything is written.
        /// </summary>
        public string PrepareJob(string condorInputFileName, string executerOutputFolder, ISet<InputFileType> errorMissingFilesInputFileTypes, ISet<InputFileType> errorLicenseInputFileTypes, InputFileType pelreRelVersion)
        {
            string workingFileName = Path.GetFileName(condorInputFileName);
            HTCondorSubCommand condorSubCommand = null;

            // Dereferences currentMachineLimits, so the limits must already be initialized.
            // Otherwise this call fails before any check runs.
            string limitInstancesArgument = ConvertExecutionConfigurationToTargetList(currentMachineLimits);

            if (errorMissingFilesInputFileTypes.Contains(pelreRelVersion))
            {
                throw new MissingFileException("This InputFileType has Missing Files errors!");
            }

            if (errorLicenseInputFileTypes.Contains(pelreRelVersion))
            {
                throw new NNLicenseException("This InputFileType has License errors!");
            }

            int requestCPU = _remoteExecutionSettings.getRemoteServiceRequestCPU();
            PoolConfiguration pc = GetPoolConfiguration();

            // The command classes always get a CPU count, "1" by default. A request_cpus line is
            // added to the submit file only when a positive count is configured.
            string requestNumberCPUs = "1";

            if (requestCPU > 0)
            {
                // For example, requesting 8 CPUs when the pool, restricted to the enabled
                // machines, has no 8-thread slot stops the job here with a message naming 8.
                if (!pc.checkRequestedSlotsAvailable(requestCPU, currentMachineLimits))
                {
                    throw new HTCondorSlotConfigurationNotAvailableException(
    "You requested the execution of a job in a slot with " + requestCPU.ToString() + " parallel threads, but the enabled pool configuration contains no such slots.");
                }
                requestNumberCPUs = requestCPU.ToString();
            }

            // A MIXED result means the candidate machines run more than one OS, so no single
            // executable can be chosen.
            RemoteServicePoolOS targetOS = GetTargetOS(limitInstancesArgument, pc);

            if (RemoteServicePoolOS.MIXED == targetOS) {
               throw new InvalidExecutionMixedPoolException();
            }
            
            string condorDebugInfo = "";

            try
            {
                // QCL and NEGF share one command class. NEGFngf, MSBnnp and MSBnnpNgf select
                // variants through the extra boolean arguments. A constructor that has no build
                // for the chosen OS throws, and this is reported as an invalid execution
                // configuration.
                switch (pelreRelVersion)
                {
                    case InputFileType.MSB:
                        condorSubCommand = new HTCondorSubCommandMSB(executerOutputFolder, workingFileName, condorInputFileName, requestNumberCPUs);
                        break;
                    case InputFileType.QCL:
                    case InputFileType.NEGF:
                        condorSubCommand = new HTCondorSubCommandNEGF(executerOutputFolder, workingFileName, condorInputFileName, requestNumberCPUs, targetOS);
                        break;
                    case InputFileType.NEGFngf:
                        condorSubCommand = new HTCondorSubCommandNEGF(executerOutputFolder, workingFileName, condorInputFileName, requestNumberCPUs, targetOS, true);
                        break;
                    case InputFileType.galralia:
                        condorSubCommand = new HTCondorSubCommandGALRALIA(executerOutputFolder, workingFileName, condorInputFileName, requestNumberCPUs, targetOS);
                        break;
                    case InputFileType.teltetor:
                        condorSubCommand = new HTCondorSubCommandTELTETOR(executerOutputFolder, workingFileName, condorInputFileName, requestNumberCPUs, targetOS, false, false);
                        break;
                    case InputFileType.MSBnnpNgf:
                        condorSubCommand = new HTCondorSubCommandTELTETOR(executerOutputFolder, workingFileName, condorInputFileName, requestNumberCPUs, targetOS, true, true);
                        break;
                    case InputFileType.MSBnnp:
                        condorSubCommand = new HTCondorSubCommandTELTETOR(executerOutputFolder, workingFileName, condorInputFileName, requestNumberCPUs, targetOS, true);
                        break;
                    case InputFileType.custom:
                        condorSubCommand = new HTCondorSubCommandCustom(executerOutputFolder, workingFileName, condorInputFileName, requestNumberCPUs);
                        break;
                    case InputFileType.unknown:
                        throw new UnknownInputFileTypeException();

                }
            } catch (HTCondorTargetOSNotImplementedException ex)
            {
                throw new InvalidExecutionConfigurationException(ex.Message);
            }

            // The submit file goes to the user's temp folder as the input base name plus .sub. Two
            // inputs with the same base name therefore share, and overwrite, one submit file.
            string tempSubCommand = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(workingFileName) + ".sub");

            // An empty string means every required file was found. Any other text is the
            // missing-file report and becomes the only entry of the exception's set.
            string checkFilesString = condorSubCommand.CheckFiles(condorInputFileName);
            if ("" != checkFilesString)
            {
                throw new MissingFileException(new SortedSet<string> { checkFilesString }, pelreRelVersion, workingFileName);
            }

            // Debug text lists pool, limits, paths, executable and arguments. Both "Original" and
            // "Working input file" print condorInputFileName.
            if (_remoteExecutionSettings.getPropertyDebugOutput())
            {
                condorDebugInfo += condorSubCommand.InputFileDebugInfo();

                condorDebugInfo += ">Hostname of HTCondor Master : " + pc.masterMachineName + Environment.NewLine;
                condorDebugInfo += ">Name of HTCondor Pool       : " + pc.Name + Environment.NewLine;
                condorDebugInfo += "># of maximum available slots: " + _remoteExecutionSettings.getRemoteServiceDefaultMaxExe() + Environment.NewLine;
                condorDebugInfo += ">AllowedCondorInstances      : " + currentMachineLimits.GetConfigurationAsString() + Environment.NewLine;

                condorDebugInfo += ">Original input file         : " + condorInputFileName + Environment.NewLine;
                condorDebugInfo += ">Simulation output folder    : " + condorSubCommand.LocalOutputDirectory + Environment.NewLine;
                condorDebugInfo += ">Working input file          : " + condorInputFileName + Environment.NewLine;
                condorDebugInfo += ">Working directory           : " + condorSubCommand.LocalOutputDirectory + Environment.NewLine;

                condorDebugInfo += ">Executable                  : " + condorSubCommand.ExecutableFileName + Environment.NewLine;
                condorDebugInfo += ">Command line parameters     : " + condorSubCommand.Arguments + Environment.NewLine;
                condorDebugInfo += ">evtalio version         : " + Assembly.GetExecutingAssembly().GetName().Version + Environment.NewLine;
            }

            string condorSubCommandString;

            try
            {
                // The OS passed here is the configured target from the settings, not the targetOS
                // resolved above. The requirements line therefore names an OS only when one is set
                // explicitly.
                string requirementsString = CalcRequirementsAndAddParamsString(limitInstancesArgument, _remoteExecutionSettings.getRemoteServiceSubmitParams(), _remoteExecutionSettings.getRemoteServicePoolOSTarget());
                // Submit description keys, one per line. The log, Output and Error names use the
                // input base name with spaces changed to underscores plus the class suffix
                // constants, and output comes back only when the job exits.
                condorSubCommandString =
                "\n # submit pelrerel-job " +
                " \n executable = " + condorSubCommand.ExecutableFileName +
                " \n arguments = " + condorSubCommand.Arguments +
                " \n " + requirementsString +
                " \n transfer_input_files = " + condorSubCommand.InputParameter +
                " \n log = " + Path.GetFileNameWithoutExtension(workingFileName).Replace(" ", "_") + HTCONDOR_LOG_EXT +
                " \n Output = " + Path.GetFileNameWithoutExtension(workingFileName).Replace(" ", "_") + HTCONDOR_NN_LOG_EXT +
                " \n Error = " + Path.GetFileNameWithoutExtension(workingFileName).Replace(" ", "_") + HTCONDOR_ERROR_LOG_EXT +
                " \n should_transfer_files = YES " +
                " \n transfer_output_files = " + condorSubCommand.TransferOutputFiles +
                "\n " + ((requestCPU > 0) ? ("request_cpus = " + requestCPU + "\n ") : "") +
                "when_to_transfer_output = ON_EXIT " +
                " \n ";

                // The final queue statement submits one instance of the description above.
                condorSubCommandString += "queue \n";

                if (_remoteExecutionSettings.getPropertyDebugOutput())
                {
                    condorDebugInfo += ">condorSubCommand : " + condorSubCommandString + Environment.NewLine;
                }

                StreamWriter condorSubFile = new StreamWriter(tempSubCommand);
                condorSubFile.Write(condorSubCommandString);
                condorSubFile.Close();
            }
            catch (Exception ee)
            {
                logger.Error(ee, "Tried to do something but failed.");
                throw;
            }

            // For all types except custom, the debug text is passed through
            // GetCensoredAdditionalArguments before it is returned.
            if (pelreRelVersion != InputFileType.custom)
            {
                condorDebugInfo = HTCondorSubCommand.GetCensoredAdditionalArguments(condorDebugInfo);
            }
          
            return condorDebugInfo;
        }

        /// <summary>
        /// Builds the requirements line plus any extra submit parameters, ending each part with a
        /// newline. Three inputs are used: a machine-limit expression, extra parameters, and an OS
        /// setting where DO_NOT_CARE counts as unset. The first four cases return early when at
        /// most one input is set. Example: limit "(TARGET.Machine == \"m\" )", LINUX and no extra
        /// parameters skip every early return. The last branch then gives "requirements =
        /// ((TARGET.OpSys==\"LINUX\") &amp;&amp; (TARGET.Machine == \"m\" ))\n".
        /// </summary>
        public static string CalcRequirementsAndAddParamsString(string limitInstancesArgument, string additionalParams, RemoteServicePoolOS remoteServicePoolOS)
        {
            if ("" == limitInstancesArgument && RemoteServicePoolOS.DO_NOT_CARE == remoteServicePoolOS && "" == additionalParams)
            {
                return "";
            }

            if ("" == limitInstancesArgument && RemoteServicePoolOS.DO_NOT_CARE == remoteServicePoolOS)
            {
                return additionalParams + "\n";
            }

            if (RemoteServicePoolOS.DO_NOT_CARE == remoteServicePoolOS && "" == additionalParams)
            {
                return "requirements = (" + limitInstancesArgument + ")\n";
            }

            if ("" == limitInstancesArgument && "" == additionalParams)
            {
                return "requirements = " + ConvertTargetOS2RequirementsString(remoteServicePoolOS) + "\n";
            }

            string resultString;

            string extractString = "";
            string formattedParams;
            // A "requirements" clause in the user's extra submit parameters is cut out so it can
            // be merged into the single requirements line built here. Its expression, from the '='
            // to the end of its line, is kept in brackets.
            if (additionalParams.Contains("requirements"))
            {
                // Only the first occurrence of the exact, case-sensitive text "requirements" is
                // taken.
                int startPos = additionalParams.IndexOf("requirements");
                string leftString = additionalParams.Substring(0, startPos);
                string rightString = additionalParams.Substring(startPos+ "requirements".Length);
                int equalsPos = rightString.IndexOf("=");
                // Appending "\n" makes IndexOf return the string's length when no line break
                // follows, so the clause then runs to the end of the parameters.
                int lineEnd = (rightString + "\n").IndexOf("\n");
                // Example: "+Prio=1\nrequirements = Memory > 100\nx" gives extractString "(Memory >
                // 100)" and formattedParams "+Prio=1\n\nx".
                extractString = "(" + rightString.Substring(equalsPos + 1, lineEnd - equalsPos - 1).Trim() + ")";
                // lastPart starts at the line break, so the remaining parameters keep their line
                // structure.
                string lastPart = rightString.Substring(lineEnd);
                formattedParams = leftString + lastPart;
            }
            else
            {
                formattedParams = additionalParams;
            }

            // A user clause is always combined with && after the OS and limit expressions that are
            // set. Here the OS expression is empty only when the limit is also empty, and that
            // case is handled first. The early returns and this branch together cover every set of
            // inputs.
            if ("" != extractString)
            {
                if ("" == limitInstancesArgument)
                {
                    resultString = "requirements = (" + ConvertTargetOS2RequirementsString(remoteServicePoolOS) + " && " + extractString + ")\n";
                }
                else
                {
                    if (RemoteServicePoolOS.DO_NOT_CARE == remoteServicePoolOS)
                    {
                        resultString = "requirements = (" + limitInstancesArgument + " && " + extractString + ")\n";
                    }
                    else
                    {
                        resultString = "requirements = (" + ConvertTargetOS2RequirementsString(remoteServicePoolOS) + " && " + limitInstancesArgument + " && " + extractString + ")\n";
                    }
                }
            } else
            {
                // This branch is reached only when there is no user clause and at least one of the
                // limit or the OS is set. Empty parts are left out of the expression.
                resultString = "requirements = (" + string.Join(" && ", new[] { ConvertTargetOS2RequirementsString(remoteServicePoolOS), limitInstancesArgument }.Where(part => "" != part)) + ")\n";
            }

            // Parameters left after the requirements clause is taken out are added on their own
            // line with a leading space.
            if ("" != formattedParams)
            {
                resultString += " " + formattedParams + "\n";
            }

            return resultString;
        }

        /// <summary>
        /// Runs the submit tool at remotePath with -terse and the quoted submit file name, from
        /// simPath. Standard error is read to the end first, and any text there is thrown as an
        /// Exception. From standard output, the part of the first space-separated token before its
        /// '.' is parsed as the cluster ID. For example, "123.0 - 123.0" gives "123.0" and then
        /// 123. A token without a '.' makes Substring throw.
        /// </summary>
        public int StartJob(string remotePath, string filename, string simPath)
        {
            Process condorSubmit = new Process();

            ProcessStartInfo condorStartInfo = new ProcessStartInfo(remotePath, "-terse \"" + filename + "\"")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = simPath
            };
            condorSubmit.StartInfo = condorStartInfo;
            condorSubmit.Start();

            string stdError = condorSubmit.StandardError.ReadToEnd();
            if (stdError.Length > 0)
                throw new Exception(stdError);

            string stdOutput = condorSubmit.StandardOutput.ReadToEnd();

            String[] valueArray = stdOutput.Split(' ');

            condorSubmit.Close();

            if (0 != valueArray.Length)
            {
                return Int32.Parse(valueArray[0].Substring(0, valueArray[0].IndexOf('.')));
            }

            return 0;
        }

        /// <summary>
        /// Returns the first readable log for a job under the simulation output folder and
        /// outputFolderName. It tries the standard-output log, but only if it was last written
        /// today. If that fails it tries the _error.log, then the HTCondor event log, and finally
        /// returns a fixed message. A missing output log also falls through: File.GetLastWriteTime
        /// gives a 1601 date for a missing file, which is never today.
        /// </summary>
        public string GetLogFile(string inputFilename, string outputFolderName)
        {
            string errorLogFileName = inputFilename + HTCONDOR_NN_LOG_EXT;
            string logFile = Path.Combine(_remoteExecutionSettings.getPropertySimOutput(), outputFolderName, errorLogFileName);
            string inputLogFileName = inputFilename + HTCONDOR_ERROR_LOG_EXT;
            string condorLogFileName = inputFilename + HTCONDOR_LOG_EXT;
            try
            {
                //Check for log-File in Output-folder..
                if (File.GetLastWriteTime(logFile).Date != DateTime.Today)
                {
                    throw new FileNotFoundException();
                }
                return File.ReadAllText(logFile);
            }
            catch
            {
                try
                {
                    return File.ReadAllText(Path.Combine(_remoteExecutionSettings.getPropertySimOutput(), outputFolderName, inputLogFileName));
                }
                catch
                {
                    try
                    {
                        return File.ReadAllText(Path.Combine(_remoteExecutionSettings.getPropertySimOutput(), outputFolderName, condorLogFileName));
                    }
                    catch
                    {
                        return "No log files written.";
                    }
                }
            }

        }

        /// <summary>
        /// Runs the remove tool for the job ID and reports Removed. If the tool reports the job as
        /// unavailable, the history decides: Removed or Completed is passed on, anything else gives
        /// Submission_err. Other failures are handled inside RunExe, which returns an empty string,
        /// so they also end in Removed. A timeout propagates to the caller.
        /// </summary>
        public JobInfo CancelJob(int id)
        {
            try
            {
                RunExe(_htCondorConfiguration.getHTCondorRemoveExecutable(),
                    new[] {
                                                                              id.ToString()
                    });
            }
            catch (HTCondorJobNotAvailableException ex)
            {
                JobStatusValue js = CheckCondorHistoryForStatus(ex.JobId);
                if (JobStatusValue.Removed == js || JobStatusValue.Completed == js)
                {
                    return new JobInfo(id, js);
                } else
                {
                    return new JobInfo(id, JobStatusValue.Submission_err);
                }
            }

            return new JobInfo(id, JobStatusValue.Removed);
        }

        /// <summary>
        /// Only acts while no limits exist, so a second call leaves them unchanged. A non-empty
        /// properties string is parsed against a fresh pool configuration; an empty one builds the
        /// limits from the pool configuration alone.
        /// </summary>
        public void InitMachineLimits(string properties)
        {
            if (GetCurrentMachineLimits() == null)
            {
                if ("" != properties)
                {
                    SetCurrentMachineLimits(new ExecutionConfiguration(properties, GetPoolConfiguration()));
                }
                else
                {
                    SetCurrentMachineLimits(new ExecutionConfiguration(GetPoolConfiguration()));
                }
            }
        }

        public ExecutionConfiguration GetCurrentMachineLimits()
        {
            return currentMachineLimits;
        }

        /// <summary>
        /// Builds the limits against a fresh pool configuration, which runs the status tools again.
        /// It always returns true.
        /// </summary>
        public bool SetCurrentMachineLimits(string machineLimitsString)
        {
            currentMachineLimits = new ExecutionConfiguration(machineLimitsString, GetPoolConfiguration());
            return true;
        }

        /// <summary>
        /// The given limits are turned into a string and parsed again against the current pool, so
        /// the stored object is new and not the argument.
        /// </summary>
        public bool SetCurrentMachineLimits(ExecutionConfiguration machineLimits)
        {
            currentMachineLimits = new ExecutionConfiguration(machineLimits.GetConfigurationAsString(), GetPoolConfiguration());
            return true;
        }

        /// <summary>
        /// Leaves an empty, non-null configuration. A later InitMachineLimits call therefore does
        /// not rebuild the limits.
        /// </summary>
        public void ClearMachineLimits()
        {
            currentMachineLimits = new ExecutionConfiguration();
        }

        /// <summary>
        /// Checks the collector host string first. If it contains "unknown" or "ERROR", the
        /// switch-off flag is turned on and "unknown" is returned. Otherwise each line of the
        /// status tool's -collector output that contains '@' sets the pool name to the text before
        /// its first '@', so the last such line wins. A line "P@H" gives "P", and an empty part
        /// before '@' gives "unknown Pool". A timeout is rethrown as pool-not-available for
        /// GetPoolConfiguration.
        /// </summary>
        private string GetPoolName()
        {
            char[] splitvalues = new char[2] { '\r', '\n' };

            string poolName = "unknown";

            try
            {
                string masterMachineName = GetMasterMachineName();

                if (masterMachineName.Contains("unknown") || masterMachineName.ToUpper().Contains("ERROR"))
                {
                    _remoteExecutionSettings.setRemoteServiceEmergencySwitchOff(true);
                    return poolName;
                }

                string[] status = RunExe(_htCondorConfiguration.getHTCondorStatusExecutable(), new string[] {
                                                                                                   "-collector"
                    }).Split(splitvalues, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < status.Length; i++)
                {
                    if (status[i].ToUpper().Contains("@"))
                    {
                        string[] statusArray = status[i].Split('@');
                        if (statusArray[0].Trim() != "")
                        {
                            poolName = statusArray[0];
                        }
                        else
                        {
                            poolName = "unknown Pool";
                        }
                    }
                }
            }
            catch (RemoteExecutionTimeoutException ex)
            {
                throw new HTCondorPoolNotAvailableException(ex.Message);
            }
            catch (HTCondorJobNotAvailableException ex)
            {
               logger.Error(ex, "HTCondorJobNotAvailableException while GetPoolName()! This should be impossible (" + ex.Message + ")");
            }
            return poolName;
        }

        /// <summary>
        /// Every tool call goes through here. It returns an empty string at once when switched off.
        /// Job-not-available and timeout exceptions reach the caller, and a timeout first turns the
        /// switch-off flag on. Any other failure turns the flag on, shows a dialog, is logged, and
        /// yields an empty string. Nothing in this class sets the flag back to false, so once it is
        /// on, every later call returns an empty string without running a tool.
        /// </summary>
        private string RunExe(string exepath_, string[] arguments_)
        {
            if (_remoteExecutionSettings.getRemoteServiceEmergencySwitchOff())
            {
                return "";
            }

            string output = "";
            string failedProcessNames = "";

            try
            {
                output = _htCondorRunner.Run(exepath_, arguments_);
            }
            catch (HTCondorJobNotAvailableException)
            {
                throw;
            }
            catch (RemoteExecutionTimeoutException)
            {
                _remoteExecutionSettings.setRemoteServiceEmergencySwitchOff(true);
                throw;
            }
            catch (Exception ee)
            {
                _remoteExecutionSettings.setRemoteServiceEmergencySwitchOff(true);

                _messageBox.Show("HTCondor seems to be currently not working. Please send us a screenshot of this dialog." + Environment.NewLine +
                                      "Debug info: " + failedProcessNames.ToString() + Environment.NewLine +
                                      "Called process: " + exepath_, "HTCondor exception");
                logger.Error(ee, "Unexpected Error in call of RunExe.");
            }

            return output;
        }

        private string GetCondorQueryOutputForAttributeListXML(string attribute)
        {
            return GetCondorExeOutputForAttributeListXML(_htCondorConfiguration.getHTCondorQueryExecutable(), attribute);
        }

        /// <summary>
        /// One-entry cache in the static fields. A stored output younger than one second is reused,
        /// whatever executable and attribute are asked for; the only caller in this class always
        /// passes the same pair. Example: a query at time t is reused at t+0.5s and run again at
        /// t+1.2s. An empty stored output always forces a new run.
        /// </summary>
        private string GetCondorExeOutputForAttributeListXML(string executable, string attribute)
        {
            string output;
            DateTime now = DateTime.Now;

            if ("" == lastQueryOutput || lastQueryTimestamp.AddSeconds(1.0) < now)
            {
                string[] arguments = new string[] {
                                                 "-xml",
                                                 "-attributes",
                                                 attribute
                                             };

                output = RunExe(executable, arguments);
                lastQueryTimestamp = now;
                lastQueryOutput = output;
            }
            else
            {
                output = lastQueryOutput;
            }

            return output;
        }

        private RemoteJobInfoList
        CalcJobStatesListFromStatusOutputXML(string xmlString, RemoteJobInfoList RemoteJobInfoList)
        {
            // RunExe may have turned the flag on during the query and returned an empty string.
            // Returning here keeps that string away from LoadXml, which would throw on it.
            if (_remoteExecutionSettings.getRemoteServiceEmergencySwitchOff())
            {
                return RemoteJobInfoList;
            }

            XmlDocument xmldoc = new XmlDocument();
            string tempXMLString;
            // The classads DOCTYPE declaration is removed before parsing.
            tempXMLString = xmlString.Replace("<!DOCTYPE classads SYSTEM \"classads.dtd\">", "");
            xmldoc.LoadXml(tempXMLString);
            // Each <c> element is one job ad, and its <a> children are the attributes. The first
            // is read as the cluster ID, the second as the status integer, and an optional third
            // as the host. A value that does not parse leaves 0.
            XmlNodeList ads = xmldoc.DocumentElement.SelectNodes("descendant::c");

            foreach (XmlNode ad in ads)
            {
                XmlNodeList attribs = ad.SelectNodes("descendant::a");
                string host = "";
                int cid = 0;
                JobStatusValue status = JobStatusValue.Submission_err;

                if (attribs.Count == 2 || attribs.Count == 3)   //a job only has two attributes if it is unstarted (ClusterId, JobStatus)
                {
                    int.TryParse(attribs.Item(0).FirstChild.InnerText, out cid);
                    int statusInt;
                    int.TryParse(attribs.Item(1).FirstChild.InnerText, out statusInt);
                    status = RemoteJobInfoList.ConvertAttribIntToJobStatusValue(statusInt);
                    if (attribs.Count == 3)
                    {
                        host = attribs.Item(2).FirstChild.InnerText;
                    }
                }
                else
                {
                    // An ad with any other attribute count stops parsing with
                    // InvalidDataException. It passes through GetCurrentStatusJobList and
                    // UpdateJobList, which catch only timeouts.
                    throw new InvalidDataException();
                }

                RemoteJobInfoList.AddJob(cid, status, host);
            }

            return RemoteJobInfoList;
        }

        /// <summary>
        /// Asks the history tool for the JobStatus of process 0 of the cluster, for example
        /// arguments "17.0 -af JobStatus" for job 17. Any exception and any empty output, including
        /// the empty string RunExe returns when switched off, give NotFound. Int32.TryParse accepts
        /// the trailing line break. Text that does not parse leaves 0, which is then converted like
        /// any other status code.
        /// </summary>
        private JobStatusValue CheckCondorHistoryForStatus(int jobID)
        {
            string output;
            string[] arguments = new string[] {
                                                 jobID + ".0",
                                                 "-af",
                                                 "JobStatus"
                                             };

            try
            {
                output = RunExe(_htCondorConfiguration.getHTCondorHistoryExecutable(), arguments);
            }
            catch (Exception)
            {
                return JobStatusValue.NotFound;
            }

            if ("" == output)
            {
                return JobStatusValue.NotFound;
            }

            int statusvalue;
            Int32.TryParse(output, out statusvalue);

            JobStatusValue status = RemoteJobInfoList.ConvertAttribIntToJobStatusValue(statusvalue);

            return status;
        }

        /// <summary>
        /// Returns null when switched off; GetPoolConfiguration checks the flag before calling. A
        /// failing status call is reported to the user here, and the empty string left behind then
        /// raises the pool-not-available exception below. That exception reaches
        /// GetPoolConfiguration's handler.
        /// </summary>
        private XDocument GetCurrentPoolConfigXML()
        {
            if (_remoteExecutionSettings.getRemoteServiceEmergencySwitchOff())
            {
                return null;
            }

            string[] arguments = new string[] { "-xml" };
            string condorStatusXMLString = "";

            try
            {
                condorStatusXMLString = RunExe(_htCondorConfiguration.getHTCondorStatusExecutable(), arguments);
            }
            catch (Exception ex)
            {
                ReportHTCondorTimeoutToUser(ex);
            }

            if (null == condorStatusXMLString)
            {
                throw new HTCondorPoolNotAvailableException("HTCondor pool currently not available(null == condorStatusXMLString).");
            }

            if (condorStatusXMLString.Length < 1)
            {
                throw new HTCondorPoolNotAvailableException("HTCondor pool currently not available(condorStatusXMLString.Length < 1).");
            }

            // Output starting with ERROR is treated like no output, so that text never reaches
            // XDocument.Parse.
            if (condorStatusXMLString.StartsWith("ERROR"))
            {
                throw new HTCondorPoolNotAvailableException("HTCondor pool currently not available(condorStatusXMLString.StartsWith(ERROR)).");
            }

            string stdOutputString = condorStatusXMLString.Replace("<!DOCTYPE classads SYSTEM \"classads.dtd\">", "");
            XDocument xdoc = XDocument.Parse(stdOutputString);
            return xdoc;
        }

        /// <summary>
        /// Last execution host of process 0 of the cluster according to the history tool. Failure
        /// or blank output gives "unknown", never an empty string, and GetNewJobHost relies on
        /// this.
        /// </summary>
        private string CheckCondorHistoryForLastRemoteHost(int jobID)
        {
            string output;
            string[] arguments = new string[] {
                                                 jobID + ".0",
                                                 "-af",
                                                 "LastRemoteHost"
                                             };

            try
            {
                output = RunExe(_htCondorConfiguration.getHTCondorHistoryExecutable(), arguments);
            }
            catch (Exception)
            {
                return "unknown";
            }

            if ("" == output.Trim())
            {
                return "unknown";
            }

            // The tool ends its answer with a line break.
            return output.Trim();
        }

        /// <summary>
        /// Same lookup as CheckCondorHistoryForLastRemoteHost, but through the query tool, for jobs
        /// still in the queue. It also returns "unknown" on failure or blank output.
        /// </summary>
        private string CheckCondorQueryForLastRemoteHost(int jobID)
        {
            string output;
            string[] arguments = new string[] {
                                                 jobID + ".0",
                                                 "-af",
                                                 "LastRemoteHost"
                                             };

            try
            {
                output = RunExe(_htCondorConfiguration.getHTCondorQueryExecutable(), arguments);
            }
            catch (Exception)
            {
                return "unknown";
            }

            if ("" == output.Trim())
            {
                return "unknown";
            }

            return output.Trim();
        }

        /// <summary>
        /// Turns the allowed machines into an OR of TARGET.Machine comparisons on full machine
        /// names, in the pool dictionary's key order. Example: limits {a} in a pool {a, b} give
        /// "(TARGET.Machine == \"&lt;full name of a&gt;\" )". Empty limits, or limits equal to the
        /// pool's whole key set, give an empty string, meaning no machine restriction. Each call
        /// reads the pool configuration again through the status tools.
        /// </summary>
        private string ConvertExecutionConfigurationToTargetList(ExecutionConfiguration machineLimits)
        {
            if (machineLimits.IsEmpty())
            {
                return "";
            }

            PoolConfiguration pm = GetPoolConfiguration();

            //If full configuration is set, the limit argument is unnecessary.
            if (machineLimits.SetEquals(pm.MachineConfigurationDic.Keys))
            {
                return "";
            }

            string target = "(";

            bool first = true;
            foreach (string attribMachineName in pm.MachineConfigurationDic.Keys)
            {
                if (machineLimits.Contains(attribMachineName))
                {
                    MachineConfiguration machineConfiguration;
                    pm.MachineConfigurationDic.TryGetValue(attribMachineName, out machineConfiguration);

                    if (!first)
                    {
                        target += " || ";
                    }

                    target += "TARGET.Machine == \"" + machineConfiguration.FullMachineName + "\"";

                    first = false;
                }
            }

            target += " )";
            return target;
        }

        /// <summary>
        /// Asks the status tool for COLLECTOR_HOST_STRING and returns the first non-empty line.
        /// Empty output, which includes the switched-off case, gives "unknown". Every exception is
        /// rethrown as HTCondorServiceNotAvailableException carrying the original message.
        /// </summary>
        private string GetMasterMachineName()
        {
            char[] splitvalues = new char[2] { '\r', '\n' };

            try
            {
                String output = RunExe(_htCondorConfiguration.getHTCondorStatusExecutable(), new[] {
                                                                                                   "-af",
                                                                                                   "COLLECTOR_HOST_STRING"
                                                                                                 });
                string[] stringArray = output.Split(splitvalues, StringSplitOptions.RemoveEmptyEntries);

                return (0 != stringArray.Length ? stringArray[0] : "unknown");
            }
            catch (Exception ex)
            {
                throw new HTCondorServiceNotAvailableException(ex.Message);
            }
        }

        private RemoteJobInfoList GetCurrentStatusJobList()
        {
            // These attributes are passed to the query tool; CalcJobStatesListFromStatusOutputXML
            // reads the returned attributes by position.
            string attribute = "JobStatus,ClusterId,RemoteHost";

            string xmlString = GetCondorQueryOutputForAttributeListXML(attribute);

            RemoteJobInfoList currentStatusList = new RemoteJobInfoList();

            //condor_q reports idling and running jobs, but not completed jobs (or removed)

            currentStatusList = CalcJobStatesListFromStatusOutputXML(xmlString, currentStatusList);

            return currentStatusList;
        }

        /// <summary>
        /// Gives the ClassAd OpSys test for LINUX or WINDOWS and an empty string for DO_NOT_CARE,
        /// which CalcRequirementsAndAddParamsString treats as no OS part. Other values return an
        /// error text instead of an expression.
        /// </summary>
        private static string ConvertTargetOS2RequirementsString(RemoteServicePoolOS targetOS)
        {
            if (targetOS == RemoteServicePoolOS.LINUX)
            {
                return @"(TARGET.OpSys==""LINUX"")";
            }
            if (targetOS == RemoteServicePoolOS.WINDOWS)
            {
                return @"(TARGET.OpSys==""WINDOWS"")";
            }

            if (RemoteServicePoolOS.DO_NOT_CARE == targetOS)
            {
                return "";
            }

            return "ERROR: unknown targetOS";
        }

        /// <summary>
        /// An explicit WINDOWS or LINUX setting wins. Otherwise the OS is derived from the pool
        /// configuration, restricted to the current machine limits when a limit expression exists,
        /// or from the whole pool otherwise. PrepareJob rejects a MIXED result.
        /// </summary>
        internal RemoteServicePoolOS GetTargetOS(string limitInstancesArgument, PoolConfiguration poolConfiguration)
        {
            RemoteServicePoolOS targetOS = RemoteServicePoolOS.UNKNOWN;

            if (RemoteServicePoolOS.WINDOWS == _remoteExecutionSettings.getRemoteServicePoolOSTarget())
            {
                targetOS = RemoteServicePoolOS.WINDOWS;
            }
            else if (RemoteServicePoolOS.LINUX == _remoteExecutionSettings.getRemoteServicePoolOSTarget())
            {
                targetOS = RemoteServicePoolOS.LINUX;
            }
            else if ("" != limitInstancesArgument)
            {
                targetOS = poolConfiguration.GetTargetOS(currentMachineLimits);
            }
            else
            {
                targetOS = poolConfiguration.GetTargetOS();
            }

            return targetOS;
        }
    }
}
