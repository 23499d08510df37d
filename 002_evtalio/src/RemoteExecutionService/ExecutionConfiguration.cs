using evtalio.RemoteExecutionService.Exceptions;
using evtalio.RemoteExecutionService.Pool;
using System.Collections.Generic;
using System.Linq;

namespace evtalio.RemoteExecutionService
{
    /// <summary>
    /// Set of machine names allowed to run jobs. An empty set means every machine in the pool is
    /// allowed.
    /// </summary>
    public class ExecutionConfiguration
    {
        private readonly HashSet<string> executionMachines;

        /// <summary>
        /// Matching is exact and case-sensitive, because the set uses the default string comparer.
        /// </summary>
        public bool Contains(string machine)
        {
            return executionMachines.Contains(machine);
        }

        /// <summary>
        /// Returns false if the name is already in the set, and leaves the set unchanged.
        /// </summary>
        public bool Add(string machine)
        {
            return executionMachines.Add(machine);
        }

        public bool Remove(string machine)
        {
            return executionMachines.Remove(machine);
        }

        /// <summary>
        /// Empty constructor => all machines are allowed
        /// </summary>
        public ExecutionConfiguration()
        {
            this.executionMachines = new HashSet<string>();
        }

        public bool IsEmpty()
        {
            return this.executionMachines.Count == 0;
        }

        /// <summary>
        /// HashSet of machine names => only these machines are allowed
        /// </summary>
        /// <param name="executionMachines"></param>
        public ExecutionConfiguration(HashSet<string> executionMachines)
        {
            // The names are copied, so later changes to the caller's set do not affect this
            // configuration.
            this.executionMachines = new HashSet<string>(executionMachines);
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="executionMachines"></param>
        public ExecutionConfiguration(ExecutionConfiguration executionMachines)
        {
            // This copies the other configuration's set, so the two can be changed independently.
            this.executionMachines = new HashSet<string>(executionMachines.executionMachines);
        }

        /// <summary>
        /// String with Machine configurations, separated by ';'  => only these machines are allowed
        /// </summary>
        /// <param name="condorOptionsLimitInstances"></param>
        /// <param name="poolConfig"></param>
        public ExecutionConfiguration(string condorOptionsLimitInstances, PoolConfiguration poolConfig)
        {
            // Tracks whether any pool machine matched, so an input that names no known machine is
            // rejected instead of silently allowing all.
            bool machineFound = false;
            this.executionMachines = new HashSet<string>();
            // An empty string keeps the set empty, which means every machine is allowed.
            if ("".Equals(condorOptionsLimitInstances))
            { //do nothing
                return;
            }

            string[] limitEntries = condorOptionsLimitInstances.Split(';');
            foreach (string machineConfig in poolConfig.MachineConfigurationDic.Keys)
            {
                // A pool machine is added when one of the entries of the string, split on ';', is
                // its name or the options page's line for it ("1: name \t ...").
                if (limitEntries.Any(entry => entry == machineConfig || entry.Contains(": " + machineConfig + " \t")))
                {
                    machineFound = true;
                    executionMachines.Add(machineConfig);
                }
            }

            if (!machineFound)
            {
                throw new InvalidExecutionConfigurationException("Pool should contain at least one machine!");
            }
        }

        /// <summary>
        /// all Machines in pool are allowed to execute
        /// </summary>
        /// <param name="poolConfiguration"></param>
        public ExecutionConfiguration(PoolConfiguration poolConfiguration)
        {
            this.executionMachines = new HashSet<string>();
            // Every machine key in the pool goes into the set, so only those names are allowed.
            this.executionMachines.UnionWith(poolConfiguration.MachineConfigurationDic.Keys);
        }

        /// <summary>
        /// Each name is followed by ';', so a set of a and b gives "a;b;" (order follows set
        /// enumeration). An empty set gives "".
        /// </summary>
        public string GetConfigurationAsString()
        {
            string executionConfig = "";
            foreach (string executionHost in this.executionMachines)
            {
                executionConfig = executionConfig + executionHost + ";";
            }

            return executionConfig;
        }


        internal int Count()
        {
            return this.executionMachines.Count;
        }

        /// <summary>
        /// True when both hold the same names, ignoring order and duplicates.
        /// </summary>
        internal bool SetEquals(ICollection<string> keys)
        {
            return this.executionMachines.SetEquals(keys);
        }

    }
}
