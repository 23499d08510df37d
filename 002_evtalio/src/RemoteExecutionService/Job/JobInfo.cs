namespace evtalio.RemoteExecutionService.Job
{
    /// <summary>
    /// ID and status of one remote job, as returned when the job is canceled.
    /// </summary>
    public class JobInfo
    {
        public int Id { get; }

        public JobStatusValue Status { get; }

        public JobInfo(int id, JobStatusValue status)
        {
            Id = id;
            Status = status;
        }
    }
}
