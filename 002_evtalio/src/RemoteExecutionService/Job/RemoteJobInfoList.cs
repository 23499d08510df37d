/*
 * Tracks the remote jobs in two dictionaries keyed by job ID, one for the status and one for the
 * current host. AddJob writes both at once and replaces any earlier entry for the same ID. For an
 * unknown ID, the status lookup returns NotFound, but the host lookup throws. Static helpers map
 * an integer status code to JobStatusValue, and a JobStatusValue to the batch list's
 * BatchLineStatus. Equals compares the contents of both dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScienceKit;
namespace evtalio.RemoteExecutionService.Job
{
    /// <summary>
    /// Status and host of the remote jobs, keyed by job (cluster) ID. JobStatusValue's values 0–6 follow the
    /// cluster's JobStatus codes as mapped in ConvertAttribIntToJobStatusValue; NotFound is local only.
    /// </summary>
    public class RemoteJobInfoList
    {
        /// <summary>
        /// When the list is filled only through AddJob, both dictionaries hold the same set of
        /// keys.
        /// </summary>
        private IDictionary<int, JobStatusValue> JobStatusList { get; } //clusterID, JobStatusValue
        private IDictionary<int, string> JobHostList { get; }//clusterID, current job host

        public RemoteJobInfoList()
        {
            JobStatusList = new Dictionary<int, JobStatusValue>();
            JobHostList = new Dictionary<int, string>();
        }

        /// <summary>
        /// A repeated ID overwrites both the status and the host; a null hostName is stored as it
        /// is.
        /// </summary>
        public void AddJob(int ID, JobStatusValue jobStatus, string hostName)
        {
            AddJobStatus(ID, jobStatus);
            AddJobHost(ID, hostName);
        }
        
        /// <summary>
        /// An unknown ID yields NotFound instead of an exception, which is what callers polling
        /// removed jobs rely on.
        /// </summary>
        public JobStatusValue GetJobStatus(int ID)
        {
            if (JobStatusList.ContainsKey(ID))
            {
                return JobStatusList[ID];
            }
            return JobStatusValue.NotFound;
        }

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
        /// Removing first turns Add into a replace; Dictionary.Add alone throws ArgumentException
        /// on a duplicate key.
        /// </summary>
        private void AddJobStatus(int ID, JobStatusValue jobStatus)
        {
            if (JobStatusList.ContainsKey(ID))
            {
                JobStatusList.Remove(ID);
            }
            JobStatusList.Add(ID, jobStatus);
        }

        private void AddJobHost(int ID, string hostName)
        {
            if (JobHostList.ContainsKey(ID))
            {
                JobHostList.Remove(ID);
            }
            JobHostList.Add(ID, hostName);
        }

        /// <summary>
        /// Unexpanded and Idle both become Transmitted. Held, Submission_err, NotFound and any
        /// undefined value all become Error.
        /// </summary>
        public static BatchLineStatus convertJobStatusValueToBatchLineStatus(JobStatusValue attrib)
        {
            switch (attrib)
            {
                case JobStatusValue.Unexpanded:
                    return BatchLineStatus.Transmitted;
                case JobStatusValue.Idle:
                    return BatchLineStatus.Transmitted;
                case JobStatusValue.Running:
                    return BatchLineStatus.Running;
                case JobStatusValue.Removed:
                    return BatchLineStatus.Canceled;
                case JobStatusValue.Completed:
                    return BatchLineStatus.Done;
                case JobStatusValue.Held:
                case JobStatusValue.Submission_err:
                    return BatchLineStatus.Error;
                case JobStatusValue.NotFound:
                    return BatchLineStatus.Error;
                default:
                    return BatchLineStatus.Error;
            }
        }

        /// <summary>
        /// Codes 2 and 7 both mean Running; any code outside 0 to 7, such as -1 or 8, is treated as
        /// Submission_err.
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
                    return JobStatusValue.Running;
                default:
                    return JobStatusValue.Submission_err;
            }
        }

        internal IEnumerable<int> GetListOfJobIDs()
        {
            // Returns the live key collection, not a copy, so calling AddJob while it is being
            // enumerated makes the enumeration throw InvalidOperationException.
            return this.JobStatusList.Keys;
        }

        override public string ToString()
        {
            return base.ToString();
        }

        public override bool Equals(object obj)
        {
            // A non-null obj of another type makes the cast throw InvalidCastException; a null obj
            // throws NullReferenceException on the next line.
            RemoteJobInfoList objHTCondorList = (RemoteJobInfoList)(obj);
            // Except compares key and value pairs, so with equal counts, an empty remainder means
            // identical contents. For example, {1: Running} against {1: Idle} leaves (1, Idle),
            // which gives false.
            bool sameStatusList = (objHTCondorList.JobStatusList.Count == this.JobStatusList.Count) && !(objHTCondorList.JobStatusList.Except(this.JobStatusList)).Any();
            bool sameHostList = (objHTCondorList.JobHostList.Count == this.JobHostList.Count) && !(objHTCondorList.JobHostList.Except(this.JobHostList)).Any();
            // The non-short-circuit & evaluates both comparisons before combining them.
            bool sameList = sameStatusList & sameHostList;
            return sameList;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
