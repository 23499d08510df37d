/*
 * Builds a pool model from an XML status document. Each c element under the classads root is read
 * into a SlotConfiguration, and the slots are grouped into MachineConfiguration entries keyed by
 * host name without its domain. Pool totals are derived from these entries. Pool-wide version and
 * master name come from the first slot, and the domain from the slot on the master machine.
 * checkRequestedSlotsAvailable and GetTargetOS filter machines through an ExecutionConfiguration,
 * and toPrettyString feeds the console log written at the end of construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace evtalio.RemoteExecutionService.Pool
{
    public class PoolConfiguration
    {

        public string Name { get; }
        public string DomainName { get; set; }

        public string CondorVersion { get; set; }

        public string masterMachineName { get; set; }

        public int totalNrOfSlots { get; set; }

        public int totalNrOfThreads { get; set; }


        /// <summary>
        /// Keyed by short machine name, the same key that ExecutionConfiguration entries are
        /// checked against.
        /// </summary>
        public IDictionary<string, MachineConfiguration> MachineConfigurationDic;

        /// <summary>
        /// Only the XML constructor sets this, on the first slot it groups.
        /// </summary>
        private XDocument poolStatus = null;

        /// <summary>
        /// Starts an empty pool with empty strings and zero slots. Name stays unset and
        /// totalNrOfThreads stays zero.
        /// </summary>
        public PoolConfiguration() {
            this.MachineConfigurationDic = new Dictionary<string, MachineConfiguration>();
            this.poolStatus = null;
            this.DomainName = "";
            this.CondorVersion = "";
            this.masterMachineName = "";
            this.totalNrOfSlots = 0;
    }

        public PoolConfiguration(string poolName, XDocument currentPoolConfigXML)
        {
            this.Name = poolName;
            // This counts c elements at any depth, while the loop below reads only c children of
            // the top-level classads element. The two figures agree only when every c sits there.
            int nrOfSlots = currentPoolConfigXML.XPathSelectElements("//c").Count();
            this.totalNrOfSlots = nrOfSlots;
            List<XElement> configurationClassAds = currentPoolConfigXML.Elements("classads").Elements("c").ToList();
            List<SlotConfiguration> slotConfigurations = new List<SlotConfiguration>();

            foreach (XElement actElement in configurationClassAds)
            {
                SlotConfiguration slotConfigurationTemp = new SlotConfiguration();
                // ReadSlotConfiguration fills and returns the same instance, so this assignment
                // keeps the object just created.
                slotConfigurationTemp = ReadSlotConfiguration(actElement, slotConfigurationTemp);
                slotConfigurations.Add(slotConfigurationTemp);
            }

            foreach (SlotConfiguration slotConfiguration in slotConfigurations)
            {
                // MachineConfigurationDic has no initializer and is not set earlier in this
                // constructor, so it is null at the first slot. That null marks the first pass,
                // which creates the dictionary and seeds the pool-wide fields from the first slot.
                if (this.MachineConfigurationDic == null)
                {
                    this.MachineConfigurationDic = new Dictionary<string, MachineConfiguration>();
                    this.poolStatus = currentPoolConfigXML;
                    this.DomainName = slotConfiguration.uidDomain;
                    this.CondorVersion = slotConfiguration.condorVersion;
                    this.masterMachineName = slotConfiguration.masterMachineName;
                }

                string machineroot;
                // The slot running on the master machine sets the domain, replacing the value
                // taken from the first slot. If several slots match, the last one wins.
                if (slotConfiguration.masterMachineName == slotConfiguration.machineName)
                {
                    this.DomainName = slotConfiguration.uidDomain;
                }
                // A slot whose host name equals its domain is treated as the master and keeps its
                // full name. Its domain is cleared so MachineConfiguration also keeps the full
                // name. Without this branch, stripping a name equal to its domain would compute
                // Substring(0, -1) and throw ArgumentOutOfRangeException.
                if (slotConfiguration.uidDomain == slotConfiguration.machineName) //Master
                {
                    machineroot = slotConfiguration.machineName;
                    slotConfiguration.uidDomain = "";
                }
                else
                {
                    // Strips the domain and the separator before it. For n2.lab.net with domain
                    // lab.net, 10 - 7 - 1 = 2 gives n2. A name that does not end in the domain is
                    // kept whole.
                    machineroot = slotConfiguration.machineName.EndsWith(slotConfiguration.uidDomain) ? slotConfiguration.machineName.Substring(0, slotConfiguration.machineName.Length - slotConfiguration.uidDomain.Length - 1) : slotConfiguration.machineName;
                };
                MachineConfiguration machineConfig = null;
                // A known machine gets this slot appended: its counters rise, its memory grows by
                // the slot's Memory, and the slot is stored under its slot name. Dictionary.Add
                // throws ArgumentException if that slot name is already present.
                if (this.MachineConfigurationDic.ContainsKey(machineroot))
                {
                    this.MachineConfigurationDic.TryGetValue(machineroot, out machineConfig);
                    machineConfig.IncreaseSlotCount(slotConfiguration.slotState, slotConfiguration.totalSlotCPUs);
                    machineConfig.totalMemory = machineConfig.totalMemory + slotConfiguration.memory;
                    machineConfig.SlotConfigurationDic.Add(slotConfiguration.slotName, slotConfiguration);
                }
                else
                {
                    // A new machine starts with this slot as its first one and its memory set to
                    // this slot's Memory. It is stored under the MachineName its constructor
                    // computed.
                    machineConfig = new MachineConfiguration(slotConfiguration);
                    machineConfig.IncreaseSlotCount(slotConfiguration.slotState, slotConfiguration.totalSlotCPUs);
                    machineConfig.totalMemory = slotConfiguration.memory;
                    this.MachineConfigurationDic.Add(machineConfig.MachineName, machineConfig);
                }
            }
            // When the document has no slots the loop never creates the dictionary, so an empty
            // one is set here. Later loops over it then find no machines instead of failing on
            // null.
            this.MachineConfigurationDic = this.MachineConfigurationDic ?? new Dictionary<string, MachineConfiguration>();
            // Writes the whole pool layout to standard output on every construction from XML.
            Console.Out.WriteLine(this.toPrettyString());
            // Must run after grouping, because it sums over the finished machine entries.
            this.totalNrOfThreads = countNrOfThreads();
        }

        /// <summary>
        /// Fills the given slot from the a children of one c element, each picked by its n
        /// attribute. A missing attribute leaves the field at its default: slotState stays Unknown,
        /// numbers stay zero and strings stay null. The explicit XElement casts parse the element's
        /// text content and throw FormatException when it is not a valid number. The same instance
        /// is returned.
        /// </summary>
        private static SlotConfiguration ReadSlotConfiguration(XElement actElement, SlotConfiguration slotConfigurationIn)
        {
            SlotConfiguration slotConfigurationOut = slotConfigurationIn;
            {
                XElement element = actElement.XPathSelectElement("./a[@n='SlotID']");
                if (element != null)
                {
                    int slotID = (int)actElement.XPathSelectElement("./a[@n='SlotID']");
                    slotConfigurationOut.slotID = slotID;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='PartitionableSlot']");
                if (element != null)
                {
                    // Only a b child with v='t' marks the slot partitionable. Any other value
                    // leaves partitionable false.
                    XElement element2 = element.XPathSelectElement("./b[@v='t']");
                    if (element2 != null)
                    {
                        slotConfigurationOut.partitionable = true;
                    }
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='Arch']");
                if (element != null)
                {
                    string architecture = (string)actElement.XPathSelectElement("./a[@n='Arch']");
                    slotConfigurationOut.architecture = architecture;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='COLLECTOR_HOST_STRING']");
                if (element != null)
                {
                    string masterMachineName = (string)actElement.XPathSelectElement("./a[@n='COLLECTOR_HOST_STRING']");
                    slotConfigurationOut.masterMachineName = masterMachineName;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='Machine']");
                if (element != null)
                {
                    string machineName = (string)actElement.XPathSelectElement("./a[@n='Machine']");
                    slotConfigurationOut.machineName = machineName;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='Name']");
                if (element != null)
                {
                    string slotName = (string)actElement.XPathSelectElement("./a[@n='Name']");
                    slotConfigurationOut.slotName = slotName;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='OpSys']");
                if (element != null)
                {
                    string operatingSystem = (string)actElement.XPathSelectElement("./a[@n='OpSys']");
                    slotConfigurationOut.operatingSystem = operatingSystem;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='SlotType']");
                if (element != null)
                {
                    string slotType = (string)actElement.XPathSelectElement("./a[@n='SlotType']");
                    slotConfigurationOut.slotType = slotType;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='State']");
                if (element != null)
                {
                    string slotState = (string)actElement.XPathSelectElement("./a[@n='State']");
                    slotConfigurationOut.slotState = SlotConfiguration.parseSlotState(slotState);
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='UidDomain']");
                if (element != null)
                {
                    string uidDomain = (string)actElement.XPathSelectElement("./a[@n='UidDomain']");
                    slotConfigurationOut.uidDomain = uidDomain;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='CondorVersion']");
                if (element != null)
                {
                    string condorVersion = (string)actElement.XPathSelectElement("./a[@n='CondorVersion']");
                    // Removes the first CondorVersion: label, then turns every '$' into a space
                    // and trims, so "$CondorVersion: X Y $" becomes "X Y".
                    if (condorVersion.Contains("CondorVersion:"))
                    {
                        condorVersion = condorVersion.Remove(condorVersion.IndexOf("CondorVersion:"), "CondorVersion:".Length);
                    }
                    slotConfigurationOut.condorVersion = condorVersion.Replace('$',' ').Trim();
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='Cpus']");
                if (element != null)
                {
                    // Cpus is the slot's own CPU count. TotalCpus below is the machine-wide count
                    // and is read as a float.
                    int nrOfThreadsinMachine = (int)actElement.XPathSelectElement("./a[@n='Cpus']");
                    slotConfigurationOut.nrOfThreadsinSlot = nrOfThreadsinMachine;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='TotalCpus']");
                if (element != null)
                {
                    float nrOfThreadsInMachine = (float)(float)actElement.XPathSelectElement("./a[@n='TotalCpus']");
                    slotConfigurationOut.nrOfThreadsInMachine = nrOfThreadsInMachine;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='TotalSlots']");
                if (element != null)
                {
                    int totalSlots = (int)actElement.XPathSelectElement("./a[@n='TotalSlots']");
                    slotConfigurationOut.totalSlots = totalSlots;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='TotalSlotCpus']");
                if (element != null)
                {
                    int totalSlotCPUs = (int)actElement.XPathSelectElement("./a[@n='TotalSlotCpus']");
                    slotConfigurationOut.totalSlotCPUs = totalSlotCPUs;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='Memory']");
                if (element != null)
                {
                    // Memory is the per-slot figure that the constructor sums into the machine's
                    // totalMemory. TotalMemory below is only stored on the slot.
                    long memory = (long)actElement.XPathSelectElement("./a[@n='Memory']");
                    slotConfigurationOut.memory = memory;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='TotalMemory']");
                if (element != null)
                {
                    long totalMemory = (long)actElement.XPathSelectElement("./a[@n='TotalMemory']");
                    slotConfigurationOut.totalMemory = totalMemory;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='TotalDisk']");
                if (element != null)
                {
                    long totalDisk = (long)actElement.XPathSelectElement("./a[@n='TotalDisk']");
                    slotConfigurationOut.totalDisk = totalDisk;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='TotalSlotDisk']");
                if (element != null)
                {
                    float totalSlotDisk = (float)(float)actElement.XPathSelectElement("./a[@n='TotalSlotDisk']");
                    slotConfigurationOut.totalSlotDisk = totalSlotDisk;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='TotalSlotMemory']");
                if (element != null)
                {
                    long totalSlotMemory = (long)actElement.XPathSelectElement("./a[@n='TotalSlotMemory']");
                    slotConfigurationOut.totalSlotMemory = totalSlotMemory;
                }
            }
            {
                XElement element = actElement.XPathSelectElement("./a[@n='KFlops']");
                if (element != null)
                {
                    long kFlops = (long)actElement.XPathSelectElement("./a[@n='KFlops']");
                    slotConfigurationOut.kFlops = kFlops;
                }
            }
            return slotConfigurationOut;
        }

        /// <summary>
        /// Returns true at the first allowed slot whose Cpus value is at least requestCpus, and
        /// false otherwise. A null limit allows every machine. For a request of 4 with slots of 2
        /// and 8 CPUs, the 8-CPU slot gives true. Slots are compared one at a time, so two 2-CPU
        /// slots on one machine do not satisfy a request of 4.
        /// </summary>
        internal bool checkRequestedSlotsAvailable(int requestCpus, ExecutionConfiguration machineLimits)
        {
            bool isAvailable = false;
            foreach (MachineConfiguration machineConfig in MachineConfigurationDic.Values)
            {
                if (machineLimits == null || machineLimits.Contains( machineConfig.MachineName)) {
                    foreach (SlotConfiguration slot in machineConfig.SlotConfigurationDic.Values) {
                        if (slot.nrOfThreadsinSlot >= requestCpus)
                        {
                            return true;
                        }
                    }
                }
            }
            return isAvailable;
        }

        /// <summary>
        /// Adds each machine's TotalCpus once, not once per slot, and truncates the float sum: 3.5
        /// and 4 give 7.5, returned as 7.
        /// </summary>
        internal int countNrOfThreads()
        {
            float nrOfThreads = 0;
            foreach (MachineConfiguration machineConfig in MachineConfigurationDic.Values) {
                nrOfThreads += machineConfig.nrOfThreadsInMachine;
            }
            return (int)nrOfThreads;
        }

        /// <summary>
        /// Treats every machine in the pool as allowed.
        /// </summary>
        public RemoteServicePoolOS GetTargetOS()
        {
            return GetTargetOS(new ExecutionConfiguration(this));
        }

        /// <summary>
        /// The first allowed machine fixes the result, and if its OS is neither Windows nor Linux
        /// the method returns UNKNOWN at once. Any later allowed machine with a different OS,
        /// unknown included, returns MIXED. Windows, Windows, Linux gives MIXED, and no allowed
        /// machine leaves UNKNOWN. An unknown machine gives UNKNOWN when it comes first and MIXED
        /// later, so for such pools the answer depends on the dictionary's enumeration order.
        /// </summary>
        public RemoteServicePoolOS GetTargetOS(ExecutionConfiguration execution)
        {
            RemoteServicePoolOS result = RemoteServicePoolOS.UNKNOWN;
            foreach (MachineConfiguration machineConfiguration in MachineConfigurationDic.Values)
            {
                if (execution.Contains(machineConfiguration.MachineName))
                {
                    if (RemoteServicePoolOS.UNKNOWN == result)
                    {
                        if (RemoteServicePoolOS.WINDOWS == machineConfiguration.GetTargetOS())
                        {
                            result = RemoteServicePoolOS.WINDOWS;
                        }
                        else if (RemoteServicePoolOS.LINUX == machineConfiguration.GetTargetOS())
                        {
                            result = RemoteServicePoolOS.LINUX;
                        }
                        else
                        {
                            return RemoteServicePoolOS.UNKNOWN;
                        }
                    }
                    else if ( 
                        (RemoteServicePoolOS.WINDOWS == result && RemoteServicePoolOS.WINDOWS != machineConfiguration.GetTargetOS()) ||
                        (RemoteServicePoolOS.LINUX == result && RemoteServicePoolOS.LINUX != machineConfiguration.GetTargetOS()))
                    {
                        return RemoteServicePoolOS.MIXED;
            }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes a header line with name, slot count, master and domain, followed by one indented
        /// block per machine.
        /// </summary>
        public String toPrettyString()
        {
            string prettyString = "([" + this.Name + "]: #Slots:" + this.totalNrOfSlots.ToString() + " , Master:" + this.masterMachineName + ", DOM:" + this.DomainName + "\n";
            foreach (MachineConfiguration currentMachine in MachineConfigurationDic.Values)
            {
                prettyString = prettyString + "   " + currentMachine.ToPrettyString() + "\n";
            }
            prettyString = prettyString + "))";
            return prettyString;
        }
    }
}
