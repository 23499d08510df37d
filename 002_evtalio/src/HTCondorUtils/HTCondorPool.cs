/*
 * Keeps a per-host count of HTCondor slots, built from the pool status output. PoolConfiguration
 * maps a host name to a SlotConfiguration. getCurrentPoolConfig creates the entry with the
 * constructor for a host's first slot and calls IncreaseSlotCount for each further slot, lowering
 * BestStatus when a smaller SlotState value appears. parseSlotState turns the status text into a
 * SlotState before either call.
 */
using System;
using evtalio.RemoteExecutionService.Pool;
using System.Collections.Generic;
namespace evtalio.HTCondorUtils
{
    public class PoolConfiguration
    {
        /// <summary>
        /// getCurrentPoolConfig fills this with upper-cased host names as keys; the default
        /// dictionary comparer is ordinal and case-sensitive.
        /// </summary>
        public IDictionary<string, SlotConfiguration> SlotConfigurationDic;
        public string Name { get; }
        public PoolConfiguration()
        {
            this.SlotConfigurationDic = new Dictionary<string, SlotConfiguration>();
        }
    }

    public class SlotConfiguration
    {
        private string HostName { get; }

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

        public SlotState BestStatus { get; set; }
        
        public static string slotStateName(SlotState slotState)
        {
            return Enum.GetName(typeof(SlotState), (int)slotState);
        }

        public SlotConfiguration(string hostname, SlotState status)
        {
            HostName = hostname;
            // The constructor counts its host's first slot itself, so a new entry starts with
            // SlotCount 1 and one state counter at 1.
            IncreaseSlotCount(status);
            BestStatus = status;
        }

        /// <summary>
        /// Every call raises the total and at most one per-state counter; a state other than
        /// Unknown, Claimed, Unclaimed or Owner raises only the total.
        /// </summary>
        public void IncreaseSlotCount(SlotState slotState)
        {
            slotCount++;

            switch ((int)slotState)
            {
                case (int)SlotState.Unknown:
                    slotCountUnknown++;
                    break;
            }

            if (slotState == SlotState.Claimed)
            {
                slotCountClaimed++;
            }

            if (slotState == SlotState.Unclaimed)
            {
                slotCountUnclaimed++;
            }

            if (slotState == SlotState.Owner)
            {
                slotCountOwner++;
            }
        }

        /// <summary>
        /// Clears every counter but leaves BestStatus and HostName as they are.
        /// </summary>
        public void ResetSlotCount()
        {
            slotCount = 0;
            slotCountUnknown = 0;
            slotCountClaimed = 0;
            slotCountUnclaimed = 0;
            slotCountOwner = 0;
        }

        /// <summary>
        /// The comparison is exact and case-sensitive, so "claimed", null or any other text maps to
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
            else
            {
                return SlotState.Unknown;
            }
        }
    }
}
