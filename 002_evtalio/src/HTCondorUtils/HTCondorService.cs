/*
 * Reads the HTCondor pool and the job queue into in-memory structures, and declares the log-name
 * suffixes. getCurrentPoolConfig runs the status tool through getCurrentStatusArrray, tallies each
 * slot line per host and stores the slot total in the CondorDefaultMaxExe setting.
 * getCurrentStatusJobList runs the queue tool for three attributes and parses its XML into a fresh
 * HTCondorJobList. Both return empty results while CondorEmergencySwitchOff is set.
 */
using evtalio.Exceptions;
using ScienceKit;
using System;
using evtalio.RemoteExecutionService.Pool;
using System.Linq;
namespace evtalio.HTCondorUtils
{
    public static partial class HTCondorService
    {

        /// <summary>
        /// The submit description in getCondorJobCommand spells these suffixes out as literals for
        /// its log, Error and Output files, so a change here must be made there too.
        /// </summary>
        public const string HTCONDOR_LOG_EXT = "_condor.log";

        public const string HTCONDOR_NN_LOG_EXT = ".log";

        public const string HTCONDOR_ERROR_LOG_EXT = "_error.log";

        /// <summary>
        /// Returns the aggregated pool configuration (dictionary of hosts with their slot states in the pool)
        /// </summary>
        /// <returns></returns>
        public static PoolConfiguration getCurrentPoolConfig()
        {
            PoolConfiguration poolConfiguration = new PoolConfiguration();
            // While the switch is on, the pool is reported empty and CondorDefaultMaxExe is left
            // untouched.
            if (Properties.Settings.Default.CondorEmergencySwitchOff)
            {
                return poolConfiguration;
            }

            Properties.Settings.Default.CondorDefaultMaxExe = 10;
            string[] statusLines = new string[0];
            // A failing or timed-out status call is swallowed and leaves no lines, giving an empty
            // pool and a slot total of 0.
            try
            {
                statusLines = getCurrentStatusArrray();
            }
            catch
            {
            }

            int slotTotal = 0;
            for (int i = 0; i < statusLines.Length; i++)
            {
                if (statusLines[i].Contains("@"))
                {
                    string[] slotAndHost = statusLines[i].Split(new char[] { '@' });
                    string[] hostParts = null;
                    SlotState slotState = SlotState.Unknown;
                    if (slotAndHost[1].Contains("."))
                    {
                        hostParts = slotAndHost[1].Split(new char[] { '.' });
                        int partCount = hostParts.Length;
                        slotState = SlotConfiguration.parseSlotState(hostParts[partCount - 1].Split(new char[] { ' ' })[1]);
                    }
                    else if (slotAndHost[1].Contains(" "))
                    {
                        hostParts = slotAndHost[1].Split(new char[] { ' ' });
                        slotState = SlotConfiguration.parseSlotState(hostParts[1]);
                    }

                    if (hostParts != null)
                    {
                        string hostName = hostParts[0].ToUpper();
                        SlotConfiguration slotConfiguration = null;
                        if (poolConfiguration.SlotConfigurationDic.TryGetValue(hostName, out slotConfiguration))
                        {
                            slotConfiguration.IncreaseSlotCount(slotState);
                            // Keeps the smallest SlotState value seen on the host.
                            if (slotConfiguration.BestStatus > slotState)
                            {
                                slotConfiguration.BestStatus = slotState;
                            }
                        }
                        else
                        {
                            slotConfiguration = new SlotConfiguration(hostName, slotState);
                            poolConfiguration.SlotConfigurationDic.Add(hostName, slotConfiguration);
                        }
                        slotTotal++;
                    }
                }
            }

            // Only lines that produced a host name count toward this total.
            Properties.Settings.Default.CondorDefaultMaxExe = slotTotal;
            return poolConfiguration;
        }

        public static HTCondorJobList getCurrentStatusJobList()
        {
            // Query output less than one second old is reused instead of running the tool again.
            string queryOutput = getCondorQueryOutputForAttributeListXML("JobStatus,ClusterId,RemoteHost");
            HTCondorJobList currentJobList = new HTCondorJobList();
            currentJobList = calcJobStatesListFromStatusOutputXML(queryOutput, currentJobList);
            return currentJobList;
        }
    }
}
