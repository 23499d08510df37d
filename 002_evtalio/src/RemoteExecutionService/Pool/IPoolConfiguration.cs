namespace evtalio.RemoteExecutionService.Pool
{
    /// <summary>
    /// Interface for pool configuration
    /// </summary>
    public interface IPoolConfiguration
    {
        /// <summary>
        /// Gets the master machine's name.
        /// </summary>
        /// <value>
        /// The machine's name.
        /// </value>
        string MasterMachineName { get; set; }

        /// <summary>
        /// Gets the domain name of the pool.
        /// </summary>
        /// <value>
        /// The domain name.
        /// </value>
        string DomainName { get; set; }

        /// <summary>
        /// Gets the name of the pool.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        string Name { get; }

        /// <summary>
        /// Gets the total number of slots for the pool.
        /// </summary>
        int TotalNrOfSlots { get; set; }

        /// <summary>
        /// Gets the total number of threads.
        /// </summary>
        int TotalNrOfThreads { get; set; }

        /// <summary>
        /// Gets the condor version.
        /// </summary>
        string CondorVersion { get; set; }

        /// <summary>
        /// Converts this instance to pretty string.
        /// </summary>
        /// <returns></returns>
        string ToPrettyString();
    }
}
