namespace evtalio.RemoteExecutionService.Job
{
    /// <summary>
    /// Enum for job status value
    /// </summary>
    public enum JobStatusValue
    {
        /// <summary>
        /// Declared order sets the numeric values, so inserting members shifts every later state.
        /// </summary>
        Unexpanded,
        Idle,
        Running,
        Removed,
        Completed,
        Held,
        Submission_err,
        NotFound,
    }
}
