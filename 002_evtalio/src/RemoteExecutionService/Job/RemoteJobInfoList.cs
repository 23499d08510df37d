using System.Collections.Generic;

namespace evtalio.RemoteExecutionService.Job
{
    /// <summary>
    /// Status and host of the remote jobs, keyed by job (cluster) ID.
    /// Numeric values 0–6 follow the cluster's JobStatus codes as mapped in
    /// ConvertAttribIntToJobStatusValue; NotFound is local only.
    /// </summary>
    public class RemoteJobInfoList
    {
        /// <summary>
        /// Both dictionaries are keyed by cluster ID and are always written together through
        /// AddJob.
        /// </summary>
        private IDictionary<int, JobStatusValue> JobStatusList { get; } //clusterID, JobStatusValue
        private IDictionary<int, string> JobHostList { get; }//clusterID, current job host

        public RemoteJobInfoList()
        {
            JobStatusList = new Dictionary<int, JobStatusValue>();
            JobHostList = new Dictionary<int, string>();
        }

        /// <summary>
        /// Adding an existing ID overwrites both its status and host.
        /// </summary>
        public void AddJob(int ID, JobStatusValue jobStatus, string hostName)
        {
            JobStatusList[ID] = jobStatus;
            JobHostList[ID] = hostName;
        }

        /// <summary>
        /// An unknown ID gives NotFound instead of throwing.
        /// </summary>
        public JobStatusValue GetJobStatus(int ID)
        {
            if (JobStatusList.ContainsKey(ID))
            {
                return JobStatusList[ID];
            }
            return JobStatusValue.NotFound;
        }

        /// <summary>
        /// Unlike GetJobStatus, an unknown ID throws here.
        /// </summary>
        public string GetJobHost(int ID)
        {
            if (JobHostList.ContainsKey(ID))
            {
                return JobHostList[ID];
            }
            else
            {
                throw new KeyNotFoundException("No such job ID.");
            }
        }

        /// <summary>
        /// Live view of the keys; callers that modify the list while iterating must copy it
        /// first.
        /// </summary>
        public IEnumerable<int> GetListOfJobIDs()
        {
            return this.JobStatusList.Keys;
        }

        /// <summary>
        /// Any code outside 0–7 is treated as a submission error.
        /// </summary>
        public static JobStatusValue ConvertAttribIntToJobStatusValue(int attrib)
        {
            switch (attrib)
            {
                case 0:
                    return JobStatusValue.Unexpanded;
                case 1:
                    return JobStatusValue.Idle;
                case 2:
                    return JobStatusValue.Running;
                case 3:
                    return JobStatusValue.Removed;
                case 4:
                    return JobStatusValue.Completed;
                case 5:
                    return JobStatusValue.Held;
                case 6:
                    return JobStatusValue.Submission_err;
                case 7:
                    return JobStatusValue.NotFound;
                default:
                    return JobStatusValue.Submission_err;
            }
        }
    }
}
