using evtalio.RemoteExecutionService;
using evtalio.RemoteExecutionService.Job;
using evtalio.RemoteExecutionService.Pool;
using System;
using System.Collections.Generic;
using System.Linq;

namespace evtalio.RemoteExecutionService
{
    /// <summary>
    /// Interface for remote execution service.
    /// A remote execution service sends executable jobs from the evtalio
    /// to a remote execution engine. Such execution engines can be for 
    /// example HTCondor or QueueWorker.
    /// </summary>
    public interface IRemoteExecutionService
    {
        /// <summary>
        /// Gets the name of the remote service.
        /// </summary>
        /// <returns>The name of the remote service.</returns>
        string GetRemoteServiceName();
        
        /// <summary>
        /// Gets the timer interval for the remote service.
        /// </summary>
        /// <returns>The timer interval for the remote service.</returns>
        int GetRemoteTimerIntervall();

        /// <summary>
        /// Gets the pool configuration.
        /// Pool keeps the information about the machines available for
        /// executing the jobs.
        /// </summary>
        /// <returns>The pool configuration.</returns>
        evtalio.RemoteExecutionService.Pool.PoolConfiguration GetPoolConfiguration();
        
        /// <summary>
        /// Determines whether [is pool available].
        /// </summary>
        /// <returns></returns>
        bool IsPoolAvailable();
        
        /// <summary>
        /// Determines whether [is local connection available].
        /// </summary>
        /// <returns>
        /// True if the local remote service is found
        /// False otherwise.
        /// </returns>
        bool IsLocalConnectionAvailable();

        /// <summary>
        /// Updates the job list by asking information from the remote service.
        /// </summary>
        /// <param name="hTCondorJobStatusList">The h t condor job status list.</param>
        /// <returns>Updated remote job info list.</returns>
        evtalio.RemoteExecutionService.Job.RemoteJobInfoList UpdateJobList(evtalio.RemoteExecutionService.Job.RemoteJobInfoList hTCondorJobStatusList);
        
        /// <summary>
        /// Prepares the job, i.e. asks the remote service whether all the required files are existing.
        /// </summary>
        /// <param name="condorInputFileName">Name of the condor input file.</param>
        /// <param name="executerOutputFolder">The executer output folder.</param>
        /// <param name="errorMissingFilesInputFileTypes">The error missing files input file types.</param>
        /// <param name="errorLicenseInputFileTypes">The error license input file types.</param>
        /// <param name="pelreRelVersion">Version of the pelreRel.</param>
        /// <returns></returns>
        string PrepareJob(string condorInputFileName, string executerOutputFolder, ISet<InputFileType> errorMissingFilesInputFileTypes, ISet<InputFileType> errorLicenseInputFileTypes, InputFileType pelreRelVersion);
        
        /// <summary>
        /// Starts the job.
        /// </summary>
        /// <param name="remotePath">The remote path.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="simPath">The sim path.</param>
        /// <returns></returns>
        int StartJob(string remotePath, string filename, string simPath);
        
        /// <summary>
        /// Cancels the job.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>JobInfo from the canceled job</returns>
        evtalio.RemoteExecutionService.Job.JobInfo CancelJob(int id);
        
        /// <summary>
        /// Gets the log file.
        /// </summary>
        /// <param name="inputFilename">The filename.</param>
        /// <param name="outputFolderName">Name of the output folder.</param>
        /// <returns></returns>
        string GetLogFile(string inputFilename, string outputFolderName);
        
        /// <summary>
        /// Initializes the machine limits.
        /// </summary>
        /// <param name="properties">The properties.</param>
        void InitMachineLimits(string properties);
        
        /// <summary>
        /// Gets the current machine limits.
        /// </summary>
        /// <returns></returns>
        ExecutionConfiguration GetCurrentMachineLimits();
        
        /// <summary>
        /// Sets the current machine limits.
        /// </summary>
        /// <param name="machineLimitsString">The machine limits string.</param>
        bool SetCurrentMachineLimits(string machineLimitsString);

        /// <summary>
        /// Sets the current machine limits.
        /// </summary>
        /// <param name="machineLimits">The machine limits.</param>
        bool SetCurrentMachineLimits(ExecutionConfiguration machineLimits);

        /// <summary>
        /// Clears the machine limits.
        /// </summary>
        void ClearMachineLimits();
    }

    /// <summary>
    /// Internal interface for remote execution service builder
    /// </summary>
    internal interface IRemoteExecutionServiceBuilder
    {
        /// <summary>
        /// Builds this instance.
        /// </summary>
        /// <returns></returns>
        IRemoteExecutionService Build();
    }

    /// <summary>
    /// Interface for remote execution service settings
    /// </summary>
    public interface IRemoteExecutionSettings
    {
        /// <summary>
        /// Gets the service maximum executables.
        /// </summary>
        /// <returns></returns>
        int getRemoteServiceDefaultMaxExe();
        
        /// <summary>
        /// Sets the service maximum executables.
        /// </summary>
        /// <param name="value">The value.</param>
        void setRemoteServiceDefaultMaxExe(int value);
        
        /// <summary>
        /// Gets the remote service installation path.
        /// </summary>
        /// <returns></returns>
        string getRemoteServiceInstallationPath();

        /// <summary>
        /// Gets the remote service pool operating system.
        /// </summary>
        /// <returns></returns>
        RemoteServicePoolOS getRemoteServicePoolOSTarget();

        /// <summary>
        /// Gets the remote service request CPU.
        /// </summary>
        /// <returns></returns>
        int getRemoteServiceRequestCPU();
        
        /// <summary>
        /// Gets the remote service emergency switch off.
        /// </summary>
        /// <returns></returns>
        bool getRemoteServiceEmergencySwitchOff();
        
        /// <summary>
        /// Sets the remote service emergency switch off.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        void setRemoteServiceEmergencySwitchOff(bool value);

        /// <summary>
        /// Gets the property debug output.
        /// </summary>
        /// <returns></returns>
        bool getPropertyDebugOutput();
        
        /// <summary>
        /// Gets the property simulation output.
        /// </summary>
        /// <returns></returns>
        string getPropertySimOutput();

        /// <summary>
        /// Gets the HTCondor submit parameters.
        /// </summary>
        /// <returns></returns>
        string getRemoteServiceSubmitParams();
    }

    /// <summary>
    /// Enumerator for remote service pool operating system (OS) target.
    /// Default is <see cref="ANY"/>.
    /// </summary>
    public enum RemoteServicePoolOS
    {
        /// <summary>
        /// Any OS is accepted.
        /// </summary>
        ANY,
        /// <summary>
        /// Only windows 
        /// </summary>
        WINDOWS,

        /// <summary>
        /// Only Linux
        /// </summary>
        LINUX,

        /// <summary>
        /// Unknown OS target was selected
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// Target was set to mixed
        /// </summary>
        MIXED,

        /// <summary>
        /// The OS does not matter: the same value as <see cref="ANY"/>.
        /// </summary>
        DO_NOT_CARE = ANY
    }
}
