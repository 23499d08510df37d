/*
 * Holds the values read for one slot of the pool's status XML in public fields that the pool
 * reader assigns one at a time. Helpers turn the text state into SlotState and format the slot for
 * logs. A field keeps its default when the XML lacks the matching attribute, so slotID stays 0 and
 * slotState stays Unknown unless they are set.
 */
using System.Xml.Linq;
using System.Xml.XPath;

namespace evtalio.RemoteExecutionService.Pool
{
    public class SlotConfiguration
    {
        public int slotID = 0;
        public bool partitionable;
        public string architecture;

        public string masterMachineName;
        public string machineName;
        public string slotName;

        public string operatingSystem;

        public string slotType;

        // slot/machine does belong to a domain name
        // => generate MachineConfig per machine
        // => generate slots when using partitioned slots
        public string uidDomain;


        public string condorVersion;

        /// <summary>
        /// nrOfThreadsinSlot holds the slot's own Cpus and is compared against requested CPUs.
        /// nrOfThreadsInMachine holds the machine's TotalCpus.
        /// </summary>
        public int nrOfThreadsinSlot;
        public float nrOfThreadsInMachine;
        public int totalSlots;
        public int totalSlotCPUs;

        /// <summary>
        /// Only memory is summed into the machine's total. The Total fields are stored as read.
        /// </summary>
        public long memory;
        public long totalMemory;
        public long totalDisk;
        public float totalSlotDisk;
        public long totalSlotMemory;
        public long kFlops;

        public SlotState slotState = SlotState.Unknown;

        public string toPrettyString()
        {
            // Disk and Memory here show the slot totals, not the machine's.
            return "([" + this.slotID.ToString() + "]: (Name:" + this.slotName+ ", Partitionable:" + this.partitionable.ToString() + " , Typ:" + this.slotType + " , State:" + slotStateName(this.slotState) + " , #Threads:" + this.nrOfThreadsinSlot.ToString() + ", Disk:" + this.totalSlotDisk.ToString() + " , Memory:" + this.totalSlotMemory.ToString() + ", kFlops:" + this.kFlops.ToString() + "))";
        }

        public static string slotStateName(SlotState slotState)
        {
            return System.Enum.GetName(typeof(SlotState), slotState);
        }

        public SlotConfiguration(XDocument condorStatusXMLSlotNode)
        {

        }

        /// <summary>
        /// Sets only the identity fields; every other value stays at its default.
        /// </summary>
        public SlotConfiguration(int slotID, string slotName, bool partitionableSlot, string machineName, string uidDomain)
        {
            this.slotID = slotID;
            this.partitionable = partitionableSlot;
            this.machineName = machineName;
            this.uidDomain = uidDomain;
            this.slotName = slotName;
        }

        public SlotConfiguration()
        {

        }

        public SlotConfiguration(string hostname, SlotState status)
        {

        }

        /// <summary>
        /// Uses exact, case-sensitive matches on three names. Any other text, null included, gives
        /// Unknown.
        /// </summary>
        public static SlotState parseSlotState(string slotStateString)
        {
            if ("Owner" == slotStateString)
            {
                return SlotState.Owner;
            }
            else if ("Unclaimed" == slotStateString)
            {
                return SlotState.Unclaimed;
            }
            else if ("Claimed" == slotStateString)
            {
                return SlotState.Claimed;
            }
            return SlotState.Unknown;
        }

    }
}
