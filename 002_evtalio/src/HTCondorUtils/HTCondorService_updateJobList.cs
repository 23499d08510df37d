/*
 * Reconciles a caller's job list with the current queue, writing each job's new state back into
 * the same list object it returns.
 */
using System.Collections.Generic;
using ScienceKit;
namespace evtalio.HTCondorUtils
{
    public static partial class HTCondorService
    {
        /// <summary>
        /// Updates the job states of the given list; while the emergency switch is on, unfinished jobs are marked as removed.
        /// </summary>
        /// <param name="hTCondorJobStatusList"></param>
        /// <returns></returns>
        public static HTCondorJobList updateJobList(HTCondorJobList hTCondorJobStatusList)
        {
            // One queue query covers all jobs; it comes back empty while the emergency switch is
            // on.
            HTCondorJobList currentStatus = getCurrentStatusJobList();
            HTCondorJobList returnHTCondorJobStatusList = hTCondorJobStatusList;
            // The ID list is copied because AddJob writes into the very list being walked.
            foreach (int id_ in new List<int>(hTCondorJobStatusList.GetListOfJobIDs()))
            {
                JobStatusValue oldStatus = hTCondorJobStatusList.GetJobStatus(id_);
                string oldHost = hTCondorJobStatusList.GetJobHost(id_);
                JobStatusValue newStatus = currentStatus.GetJobStatus(id_);
                // Decisions are made in this order. Completed jobs keep their state and host. With
                // the switch on, jobs other than Submission_err become Removed. A job missing from
                // the queue takes its state from the history, or Idle if the history has none.
                // Otherwise the queue's state and host replace the old ones.
                if (JobStatusValue.Completed == oldStatus)
                {
                    returnHTCondorJobStatusList.AddJob(id_, oldStatus, oldHost);
                }
                else if (Properties.Settings.Default.CondorEmergencySwitchOff == true)
                {
                    if (JobStatusValue.Submission_err == oldStatus)
                    {
                        returnHTCondorJobStatusList.AddJob(id_, oldStatus, oldHost);
                    }
                    else
                    {
                        returnHTCondorJobStatusList.AddJob(id_, JobStatusValue.Removed, oldHost);
                    }
                }
                else if (JobStatusValue.NotFound == newStatus)
                {
                    // The old host is kept here because neither the history query nor the absent
                    // queue entry supplies one.
                    JobStatusValue changedStatus = checkCondorHistory(id_);
                    if (JobStatusValue.NotFound == changedStatus)
                    {
                        returnHTCondorJobStatusList.AddJob(id_, JobStatusValue.Idle, oldHost);
                    }
                    else
                    {
                        returnHTCondorJobStatusList.AddJob(id_, changedStatus, oldHost);
                    }
                }
                else
                {
                    string CurrentNewHost = currentStatus.GetJobHost(id_);
                    returnHTCondorJobStatusList.AddJob(id_, newStatus, CurrentNewHost);
                }
            }

            return returnHTCondorJobStatusList;
        }
    }
}
