namespace evtalio.RemoteExecutionService.Pool
{
    /// <summary>
    /// Enum for remote service slot state
    /// </summary>
    public enum SlotState
    {
        /// <summary>
        /// Members take implicit values from zero, so Unknown is the default.
        /// </summary>
        Unknown,
        Unclaimed,
        Claimed,
        Owner
    }
}
