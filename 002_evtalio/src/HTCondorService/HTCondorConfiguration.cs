namespace evtalio.HTCondorService
{
    /// <summary>
    /// Encapsulates the HTCondor tool paths and timer interval from the settings.
    /// </summary>
    public class HTCondorConfiguration : IHTCondorConfiguration
    {
        public string getHTCondorHistoryExecutable()
        {
            return evtalio.Properties.Settings.Default.CondorHistoryExecutable;
        }

        public string getHTCondorQueryExecutable()
        {
            return evtalio.Properties.Settings.Default.CondorQueryExecutable;
        }

        public string getHTCondorRemoveExecutable()
        {
            return evtalio.Properties.Settings.Default.CondorRemoveExecutable;
        }

        /// <summary>
        /// Shown in the batch list's host column; RunControl recognises remote lines by "CONDOR" in it.
        /// </summary>
        public string getHTCondorServiceName()
        {
            return "HTCondor";
        }

        public string getHTCondorStatusExecutable()
        {
            return evtalio.Properties.Settings.Default.CondorStatusExecutable;
        }

        public string getHTCondorSubmitExecutable()
        {
            return evtalio.Properties.Settings.Default.CondorSubmitExecutable;
        }

        public int getHTSimTimerIntervalCondor()
        {
            return evtalio.Properties.Settings.Default.SimTimerIntervalCondor;
        }
    }
}
