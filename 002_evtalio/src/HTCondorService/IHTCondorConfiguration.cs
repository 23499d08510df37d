namespace evtalio.HTCondorService
{
    /// <summary>
    /// Interface for HTCondor configuration
    /// </summary>
    public interface IHTCondorConfiguration
    {
        /// <summary>
        /// Gets the HTCondor history executable.
        /// </summary>
        /// <returns>The HTCondor history executable.</returns>
        string getHTCondorHistoryExecutable();
        
        /// <summary>
        /// Gets the HTCondor query executable.
        /// </summary>
        /// <returns>The HTCondor query executable.</returns>
        string getHTCondorQueryExecutable();
        
        /// <summary>
        /// Gets the HTCondor remove executable.
        /// </summary>
        /// <returns>The HTCondor remove executable.</returns>
        string getHTCondorRemoveExecutable();
        
        /// <summary>
        /// Gets the name of the HTCondor service.
        /// </summary>
        /// <returns>The name of the HTCondor service.</returns>
        string getHTCondorServiceName();
        
        /// <summary>
        /// Gets the HTCondor status executable.
        /// </summary>
        /// <returns>The HTCondor status executable.</returns>
        string getHTCondorStatusExecutable();
        
        /// <summary>
        /// Gets the HTCondor submit executable.
        /// </summary>
        /// <returns>The HTCondor submit executable.</returns>
        string getHTCondorSubmitExecutable();
        
        /// <summary>
        /// Gets the HTSim timer interval for condor.
        /// </summary>
        /// <returns>The HTSim timer interval for condor.</returns>
        int getHTSimTimerIntervalCondor();
    }
}
