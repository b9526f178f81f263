/*
 * Version 1 data contract for a snapshot relation: two Instantaneous percentages, cumulative read
 * and write counts, and a migrated-bytes figure, each formatted by its PerfValueType like the
 * other contracts.
 */
using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    [DataContract]
    [PerfContractDescription( PerformanceType.SnapshotRelationPerformance, 1 )]
    public class SnapshotRelationPerformance : PerformanceData
    {
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
        public UInt64 MigrationPercentage { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
        public UInt64 DifferencePercentage { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 SnapshotReads { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 SnapshotWrites { get; set; }

        /// <summary>
        /// Instantaneous here, whereas ServerMachinePerformance tags its TotalBytesMigrated as
        /// Cumulative.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
        public UInt64 TotalBytesMigrated { get; set; }
    }
}
