using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using evtalio.HTCondorService;
using evtalio.Properties;
using evtalio.RemoteExecutionService;
using evtalio.RemoteExecutionService.Job;
using NLog;

namespace evtalio
{
    /// <summary>
    /// A child of <see cref="TheExecutorBase" /> which runs simulations as jobs of a remote
    /// execution service (an HTCondor pool). The job runs without a local process: its state is
    /// polled through <see cref="GetJobStatus" />, and RunControl frees the executor with
    /// <see cref="SetExecutorFree" /> once the job's batch line has ended.
    /// </summary>
    public class TheExecutorRemote : TheExecutorBase
    {
        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Status and host of all jobs submitted in this run, shared by all remote executors.
        /// </summary>
        private static RemoteJobInfoList jobStatusList = new RemoteJobInfoList();

        /// <summary>
        /// Iteration (time stamp of the batch list update) of the last job list update. The job list
        /// is asked from the remote service only once per iteration.
        /// </summary>
        private static long lastIteration = -1;

        private readonly IRemoteExecutionService remoteExecutionService;

        /// <summary>
        /// ID of the job given by the remote service; 0 while no job was submitted.
        /// </summary>
        private int jobID;

        /// <summary>
        /// This class runs pelrerel simulations on a remote execution service.
        /// </summary>
        /// <param name="remoteExecutionService">The remote execution service the jobs are sent to.</param>
        /// <param name="synchronizeInvoke">GUI main window.</param>
        public TheExecutorRemote(IRemoteExecutionService remoteExecutionService, ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            this.remoteExecutionService = remoteExecutionService;
        }

        /// <summary>
        /// Clears the shared job list for a new run.
        /// </summary>
        public void Reset()
        {
            jobStatusList = new RemoteJobInfoList();
            lastIteration = -1;
        }

        /// <summary>
        /// Sets the machines the jobs may run on (see <see cref="IRemoteExecutionService.InitMachineLimits" />).
        /// </summary>
        public void InitMachineLimits(string properties)
        {
            remoteExecutionService.InitMachineLimits(properties);
        }

        /// <summary>
        /// Checks the local files and license for the job and writes its submit file. Throws
        /// MissingFileException or NNLicenseException when something is missing.
        /// </summary>
        /// <returns>Debug text for the output log.</returns>
        public string PrepareJob(string inputFile, InputFileType inputFileType, ISet<InputFileType> errorMissingFilesInputFileTypes, ISet<InputFileType> errorLicenseInputFileTypes)
        {
            // The type is detected from the file when the caller does not know it yet.
            pelrerelVersion = (inputFileType != InputFileType.unknown) ? inputFileType : GetPelrerelVersion(File.ReadAllText(inputFile));
            return remoteExecutionService.PrepareJob(inputFile, outputFolder, errorMissingFilesInputFileTypes, errorLicenseInputFileTypes, pelrerelVersion);
        }

        /// <summary>
        /// Submits the job whose submit file was written by PrepareJob. condor_submit runs in the
        /// output root, where the job's results and log files arrive; a custom executable runs in
        /// its own output folder.
        /// </summary>
        /// <param name="submitExe">Path of the submit executable.</param>
        /// <param name="subFile">Path of the submit file.</param>
        /// <param name="inputFileType">Type of the input file.</param>
        /// <param name="folderName">Input file name without extension.</param>
        public void StartJob(string submitExe, string subFile, InputFileType inputFileType, string folderName)
        {
            if (Result != ExRes.Idle)
            {
                throw new Exception("Simulation already running");
            }

            pelrerelVersion = inputFileType;
            jobID = 0;
            simPath = Path.Combine(Settings.Default.SimOutput, outputFolder);
            logFile = Path.Combine(simPath, Path.GetFileNameWithoutExtension(inputFile).Replace(" ", "_") + HTCondorRemoteExecutionService.HTCONDOR_NN_LOG_EXT);

            string workingDirectory = Settings.Default.SimOutput;
            if (inputFileType == InputFileType.custom)
            {
                Directory.CreateDirectory(simPath);
                workingDirectory = simPath;
            }

            jobID = remoteExecutionService.StartJob(submitExe, subFile, workingDirectory);
            jobStatusList.AddJob(jobID, JobStatusValue.Idle, "");

            startTickCount = Environment.TickCount;
            tempTickCount = startTickCount;
            result = ExRes.Running;
        }

        /// <summary>
        /// Returns the status of this executor's job, updating the shared job list once per
        /// iteration.
        /// </summary>
        public JobStatusValue GetJobStatus(long iteration)
        {
            if (iteration != lastIteration)
            {
                lastIteration = iteration;
                // The service returns null while it is switched off; the list then stays as it is.
                jobStatusList = remoteExecutionService.UpdateJobList(jobStatusList) ?? jobStatusList;
            }

            return jobStatusList.GetJobStatus(jobID);
        }

        /// <summary>
        /// Host the job runs (or ran) on, or "" if none is known.
        /// </summary>
        public string GetJobHost()
        {
            // Every job in the list has a host entry, "" until it has run somewhere.
            if (jobStatusList.GetJobStatus(jobID) == JobStatusValue.NotFound)
            {
                return "";
            }
            return jobStatusList.GetJobHost(jobID) ?? "";
        }

        public int GetJobID()
        {
            return jobID;
        }

        public string GetRemoteServiceName()
        {
            return remoteExecutionService.GetRemoteServiceName();
        }

        /// <summary>
        /// Removes the job from the remote service. The batch line then shows it as canceled, and
        /// RunControl frees the executor.
        /// </summary>
        public void ForceStopJob()
        {
            if (jobID <= 0)
            {
                return;
            }

            JobInfo jobInfo = remoteExecutionService.CancelJob(jobID);
            jobStatusList.AddJob(jobID, jobInfo.Status, GetJobHost());
        }

        /// <summary>
        /// The time limits of RunControl stop a remote simulation by removing its job.
        /// </summary>
        public override void Stop()
        {
            ForceStopJob();
        }

        /// <summary>
        /// Called once the job's batch line has ended: moves the job's log files into its output
        /// folder, decides the result from the job's last status, raises ExecuterFinished and makes
        /// the executor ready for the next job.
        /// </summary>
        public void SetExecutorFree()
        {
            if (Result == ExRes.Idle)
            {
                return;
            }

            switch (jobStatusList.GetJobStatus(jobID))
            {
                case JobStatusValue.Completed:
                    result = ExRes.Finished;
                    break;
                case JobStatusValue.Removed:
                    result = ExRes.Canceled;
                    break;
                default:
                    result = ExRes.Error;
                    break;
            }

            // A custom executable already runs in its output folder.
            if (pelrerelVersion != InputFileType.custom)
            {
                MoveLogFiles();
            }

            FinishJobWithoutProcess();

            result = ExRes.Idle;
        }

        /// <summary>
        /// Returns the job's log once the job has ended (while ExecuterFinished is raised); null
        /// while it runs.
        /// </summary>
        public override string GetOutputLog()
        {
            if (Result == ExRes.Finished || Result == ExRes.Error || Result == ExRes.Canceled)
            {
                return remoteExecutionService.GetLogFile(Path.GetFileNameWithoutExtension(inputFile).Replace(" ", "_"), outputFolder);
            }

            return base.GetOutputLog();
        }

        /// <summary>
        /// Moves the job's log files, named after the input file as in the submit file, from the
        /// output root into the job's output folder. Empty log files are deleted rather than moved.
        /// </summary>
        private void MoveLogFiles()
        {
            try
            {
                // A plain file with the folder's name would block CreateDirectory, so it is
                // removed first.
                if (File.Exists(simPath))
                {
                    File.Delete(simPath);
                }

                Directory.CreateDirectory(simPath);

                string baseName = Path.GetFileNameWithoutExtension(inputFile).Replace(" ", "_");
                foreach (string extension in new[] { HTCondorRemoteExecutionService.HTCONDOR_LOG_EXT, HTCondorRemoteExecutionService.HTCONDOR_NN_LOG_EXT, HTCondorRemoteExecutionService.HTCONDOR_ERROR_LOG_EXT })
                {
                    string fileToMove = Path.Combine(Settings.Default.SimOutput, baseName + extension);
                    if (!File.Exists(fileToMove))
                    {
                        continue;
                    }

                    try
                    {
                        if (new FileInfo(fileToMove).Length == 0)
                        {
                            File.Delete(fileToMove);
                        }
                        else
                        {
                            string target = Path.Combine(simPath, baseName + extension);
                            if (File.Exists(target))
                            {
                                File.Delete(target);
                            }

                            File.Move(fileToMove, target);
                        }
                    }
                    catch
                    {
                        // when move or delete fails, the file is copied over the target instead.
                        File.Copy(fileToMove, Path.Combine(simPath, baseName + extension), true);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "Moving HTCondor log files failed.");
                System.Windows.Forms.MessageBox.Show("Moving HTCondor result files failed. " + e);
            }
        }
    }
}
