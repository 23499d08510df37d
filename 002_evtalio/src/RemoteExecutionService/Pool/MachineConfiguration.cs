/*
 * Groups the slots reported for one machine into a single record. The constructor takes the
 * machine's identity, hardware, OS and version from the first slot. The pool builder then adds
 * further slots to SlotConfigurationDic and passes each slot's state and CPU count to
 * IncreaseSlotCount. The slot counters only rise through that method and only return to zero
 * through ResetSlotCount, so any recount must reset first. GetTargetOS and ToPrettyString read the
 * collected values for OS selection and logging.
 */
using System.Collections.Generic;

namespace evtalio.RemoteExecutionService.Pool
{
    public class MachineConfiguration
    {

        public string MachineName { get; }
        public string FullMachineName { get; }
        public string architecture;

        public long kFlops;

        public string operatingSystem;

        public float nrOfThreadsInMachine;

        public long totalMemory;
        public long totalDisk;

        // slot/machine does belong to a domain name
        // => generate MachineConfig per machine
        // => generate slots when using partitioned slots
        public string uidDomain;


        public string condorVersion;

        private int slotMaxCPU;
        public int SlotMaxCPU { get { return slotMaxCPU; } }
        private int slotCount;
        public int SlotCount { get { return slotCount; } }
        private int slotCountUnknown;
        public int SlotCountUnknown { get { return slotCountUnknown; } }
        private int slotCountClaimed;
        public int SlotCountClaimed { get { return slotCountClaimed; } }
        private int slotCountUnclaimed;
        public int SlotCountUnclaimed { get { return slotCountUnclaimed; } }
        private int slotCountOwner;
        public int SlotCountOwner { get { return slotCountOwner; } }

        public IDictionary<string, SlotConfiguration> SlotConfigurationDic;

        public SlotState BestStatus { get; set; }

        public static string SlotStateName(SlotState slotState)
        {
            return System.Enum.GetName(typeof(SlotState), slotState);
        }

        /// <summary>
        /// Counts one slot. slotCount always rises, slotMaxCPU keeps the largest CPU figure seen so
        /// far, and at most one state counter rises. For slots of 2, 8 and 4 CPUs, slotMaxCPU ends
        /// at 8. A state other than the four checked here raises only slotCount.
        /// </summary>
        public void IncreaseSlotCount(SlotState slotState, int totalSlotCPUs)
        {
            slotCount++;
            if (totalSlotCPUs > slotMaxCPU)
            {
                slotMaxCPU = totalSlotCPUs;
            }

            if (SlotState.Unknown == slotState)
            {
                slotCountUnknown++;
            }
            if (SlotState.Claimed == slotState)
            {
                slotCountClaimed++;
            }
            if (SlotState.Unclaimed == slotState)
            {
                slotCountUnclaimed++;
            }
            if (SlotState.Owner == slotState)
            {
                slotCountOwner++;
            }
        }

        /// <summary>
        /// Zeroes the counters and the CPU maximum but leaves SlotConfigurationDic, totalMemory and
        /// BestStatus unchanged.
        /// </summary>
        public void ResetSlotCount()
        {
            slotCount = 0;
            slotMaxCPU = 0;
            slotCountUnknown = 0;
            slotCountClaimed = 0;
            slotCountUnclaimed = 0;
            slotCountOwner = 0;
        }

        /// <summary>
        /// Starts SlotConfigurationDic with this slot, keyed by its slot name. totalMemory and the
        /// slot counters are left for the caller to fill.
        /// </summary>
        public MachineConfiguration(SlotConfiguration slotConfiguration)
        {
            this.FullMachineName = slotConfiguration.machineName;
            this.uidDomain = slotConfiguration.uidDomain;
            if ("".Equals(this.uidDomain))
            {
                // With an empty domain there is nothing to strip, so the short name is the full
                // name.
                this.MachineName = this.FullMachineName;
            }
            else
            {
                // This strips the domain and the separator before it. For example, n1.dom.org with
                // domain dom.org: the length is 10 and the domain is 7, so Substring(0, 2) gives n1.
                this.MachineName = this.FullMachineName.EndsWith(this.uidDomain) ? this.FullMachineName.Substring(0, this.FullMachineName.Length - this.uidDomain.Length - 1) : this.FullMachineName;
            }
            this.architecture = slotConfiguration.architecture;
            this.totalDisk = slotConfiguration.totalDisk;
            this.nrOfThreadsInMachine = slotConfiguration.nrOfThreadsInMachine;
            this.operatingSystem = slotConfiguration.operatingSystem;
            this.kFlops = slotConfiguration.kFlops;
            this.condorVersion = slotConfiguration.condorVersion;
            this.SlotConfigurationDic = new Dictionary<string, SlotConfiguration>
            {
                {slotConfiguration.slotName , slotConfiguration }
            };
        }

        public string ToPrettyString()
        {
            // The four numbers in parentheses are the unclaimed, claimed, owner and unknown slot
            // counts, in that order. Each slot then follows on its own indented line.
            string prettyString = "([" + this.MachineName + "]: Arc:" + this.architecture + ", OpSys:" + this.operatingSystem + " , Slots:" + this.nrOfThreadsInMachine.ToString() + "(" + this.SlotCountUnclaimed.ToString() + "/" + this.SlotCountClaimed.ToString() + "/" + this.SlotCountOwner.ToString() + "/" + this.SlotCountUnknown.ToString() + "), Version:" + this.condorVersion + "\n";
            foreach (SlotConfiguration slot in this.SlotConfigurationDic.Values)
            {
                prettyString = prettyString + "       " + slot.toPrettyString() + "\n";
            }
            prettyString = prettyString + "))";
            return prettyString;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so any other spelling, or an unset operating
        /// system, gives UNKNOWN.
        /// </summary>
        public RemoteServicePoolOS GetTargetOS()
        {
            if ("WINDOWS".Equals(this.operatingSystem))
            {
                return RemoteServicePoolOS.WINDOWS;
            }
            else if ("LINUX".Equals(this.operatingSystem))
            {
                return RemoteServicePoolOS.LINUX;
            }
            return RemoteServicePoolOS.UNKNOWN;
        }
    }
}
