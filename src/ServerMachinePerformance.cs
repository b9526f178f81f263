/*
 * Data contract for per-machine counters, the largest of the performance contracts here. Its
 * counters cover I/O totals for initiator, target and overall traffic, cache size and hits and
 * misses, and support transfer progress. It also holds poller activity, per-layer I/O timing
 * (mirror target, front-end target, pool, physical disk), replication backlog and deduplication
 * pool space. Members carry Version tags from 2 to 9, and LATEST_COUNTER_VERSION, which the class
 * attribute uses, equals the highest tag. Time counters name a companion operation-count property
 * of this class by string.
 */
using System;
using System.Runtime.Serialization;


namespace EvveVex.Executive
{
    [DataContract]
    [PerfContractDescription( PerformanceType.ServerMachinePerformance, LATEST_COUNTER_VERSION )]
    public class ServerMachinePerformance : PerformanceData
    {
        /// <summary>
        /// Equals the highest Version tag on any member, 9, carried by the five
        /// ...TotalOperationsTime counters. The class attribute reads this constant rather than a
        /// literal.
        /// </summary>
        public const int LATEST_COUNTER_VERSION = 9;

        #region Implementation of IPerformanceData

        /// <summary>
        /// Members without a Version argument run down to TotalWrites, and tagged groups from 2 to
        /// 8 follow. The five version 9 Time counters sit beside the version 3 counters of their
        /// layer, which is harmless because serialization orders members alphabetically.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 InitiatorBytesTransferred { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 InitiatorBytesRead { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 InitiatorBytesWritten { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 InitiatorOperations { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 InitiatorReads { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 InitiatorWrites { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TargetBytesTransferred { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TargetBytesRead { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TargetBytesWritten { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TargetOperations { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TargetReads { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TargetWrites { get; set; }

        /// <summary>
        /// Cumulative here, while the member of the same name in SnapshotRelationPerformance is
        /// Instantaneous.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TotalBytesMigrated { get; set; }

        /// <summary>
        /// CacheSize and FreeCache are Instantaneous readings, unlike the cumulative hit and miss
        /// counts that follow. Both render through DataSize.Format.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
        public UInt64 CacheSize { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
        public UInt64 FreeCache { get; set; }

        /// <summary>
        /// Cache hits and misses come both as operation counts (DataTransfer) and as byte totals
        /// (DataSize), in four read/write pairs.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 CacheReadHits { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 CacheReadMisses { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 CacheWriteHits { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 CacheWriteMisses { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 CacheReadHitBytes { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 CacheReadMissBytes { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 CacheWriteHitBytes { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 CacheWriteMissBytes { get; set; }

        /// <summary>
        /// The three support transfer counters are Instantaneous, and SupportPercentTransferred
        /// renders as a whole number followed by "%".
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
        public UInt64 SupportRemainingBytesToSend { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
        public UInt64 SupportBytesSent { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
        public UInt64 SupportPercentTransferred { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TotalBytesTransferred { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TotalBytesRead { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TotalBytesWritten { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TotalOperations { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TotalReads { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TotalWrites { get; set; }

        /// <summary>
        /// Version 2 poller counters. PollerDedicatedCPUs is a count tagged DataTransfer, so it
        /// renders with the n format, for example 4 as "4.00" under en-US culture.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 2 )]
        public UInt64 PollerProductiveCount { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 2 )]
        public UInt64 PollerUnproductiveCount { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataTransfer, Version = 2 )]
        public UInt64 PollerDedicatedCPUs { get; set; }

        /// <summary>
        /// FormatValue prints a Percent value with the d format, so 75 shows as "75%".
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 2 )]
        public UInt64 PollerLoad { get; set; }

        /// <summary>
        /// Maximum counters hold a per-layer peak I/O time, rendered through TimeSpanHelper with
        /// Hour precision.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
        public UInt64 TargetMaxIOTime { get; set; }

        /// <summary>
        /// The third argument names the operation-count property this accumulated time pairs with,
        /// here TargetOperations. It is a plain string, so renaming that property leaves this
        /// reference unmatched with no compile error.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Time, PerfValueType.TimeSpan, "TargetOperations", Version = 9 )]
        public UInt64 TargetTotalOperationsTime { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
        public UInt64 MirrorTargetMaxIOTime { get; set; }

        /// <summary>
        /// Refers to MirrorTargetOperations by name, the same pairing as for the target counters.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Time, PerfValueType.TimeSpan, "MirrorTargetOperations", Version = 9 )]
        public UInt64 MirrorTargetTotalOperationsTime { get; set; }

        /// <summary>
        /// Each layer from mirror target down has a Maximum time, a byte total, an operation count
        /// and a version 9 Time counter naming that count.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize, Version = 3 )]
        public UInt64 MirrorTargetBytesTransfered { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 3 )]
        public UInt64 MirrorTargetOperations { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
        public UInt64 FrontEndTargetMaxIOTime { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize, Version = 3 )]
        public UInt64 FrontEndTargetBytesTransfered { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 3 )]
        public UInt64 FrontEndTargetOperations { get; set; }

        /// <summary>
        /// Refers to FrontEndTargetOperations. Member order does not matter to serialization, but
        /// the string must keep matching the property name.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Time, PerfValueType.TimeSpan, "FrontEndTargetOperations", Version = 9 )]
        public UInt64 FrontEndTargetTotalOperationsTime { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
        public UInt64 PoolMaxIOTime { get; set; }

        /// <summary>
        /// Refers to PoolOperations, declared a few members below, so the named property need not
        /// come earlier in the class.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Time, PerfValueType.TimeSpan, "PoolOperations", Version = 9 )]
        public UInt64 PoolTotalOperationsTime { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize, Version = 3 )]
        public UInt64 PoolBytesTransfered { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 3 )]
        public UInt64 PoolOperations { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
        public UInt64 PhysicalDiskMaxIOTime { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize, Version = 3 )]
        public UInt64 PhysicalDiskBytesTransfered { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 3 )]
        public UInt64 PhysicalDiskOperations { get; set; }

        /// <summary>
        /// Refers to PhysicalDiskOperations, declared just above.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Time, PerfValueType.TimeSpan, "PhysicalDiskOperations", Version = 9 )]
        public UInt64 PhysicalDiskTotalOperationsTime { get; set; }

        /// <summary>
        /// Same name as in ServerGroupPerformance, but tagged DataTransfer here rather than
        /// DataSize. FormatValue therefore renders it with the n format instead of DataSize.Format.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataTransfer, Version = 4 )]
        public UInt64 ReplicationBytesToSend { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 4 )]
        public UInt64 ReplicationBufferPercentFreeSpace { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 5 )]
        public UInt64 SupportPercentCollected { get; set; }

        /// <summary>
        /// Ratios stored as percentages also take the Percent path, so a value of 150 renders as
        /// "150%"; FormatValue does not cap it at 100.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 6 )]
        public UInt64 DeduplicationRatioPercentage { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 6 )]
        public UInt64 CompressionRatioPercentage { get; set; }

        /// <summary>
        /// This one is a Percent, whereas the used, free and total pool figures after it are
        /// DataSize.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 6 )]
        public UInt64 DeduplicationPoolPercentFreeSpace { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 6 )]
        public UInt64 DeduplicationPoolUsedSpace { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 6 )]
        public UInt64 DeduplicationPoolFreeSpace { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 6 )]
        public UInt64 DeduplicationPoolTotalSpace { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 6 )]
        public UInt64 ExpectedDeduplicationPoolUsedSpace { get; set; }

        /// <summary>
        /// Version 7 adds the same Instantaneous TimeSpan counter that ServerGroupPerformance
        /// carries at version 2.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.TimeSpan, Version = 7 )]
        public UInt64 MaxReplicationTimeDifference { get; set; }

        /// <summary>
        /// The four version 8 counters split pool space into L2ARC and special-mirror used and
        /// total figures, all Instantaneous DataSize.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 8 )]
        public UInt64 DeduplicationPoolL2ARCUsedSpace { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 8 )]
        public UInt64 DeduplicationPoolSpecialMirrorUsedSpace { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 8 )]
        public UInt64 DeduplicationPoolL2ARCTotalSpace { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 8 )]
        public UInt64 DeduplicationPoolSpecialMirrorTotalSpace { get; set; }

        #endregion
    }
}
