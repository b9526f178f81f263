/*
 * Defines StreamLogicalDiskPerformance, a data-contract record that adds stream cache counters to
 * the pool logical disk counters. The added counters cover destage time, bytes copied back to
 * regular pools, cache allocation, retention and used-versus-allocated space. Each counter carries
 * a PerfMemberDescription with its measurement kind and value kind, and some are tagged Version 3
 * or 5 against the version 6 declared for the type. An instance is either created empty or
 * promoted from an existing PoolLogicalDiskPerformance, and in the promoted case only the
 * pool-level counters carry over.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// Base class for stream disk cache storage pool performance counters
/// </summary>
[DataContract]
[PerfContractDescription(PerformanceType.StreamLogicalDiskPerformance, 6)]
public class StreamLogicalDiskPerformance : PoolLogicalDiskPerformance
{
    /// <summary>
    /// Gets or sets the timestamp of the last destage for this disk.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Date, PerfValueType.DateTime)]
    public ulong DestageTime { get; set; }

    /// <summary>
    /// Gets or sets the running total of raw bytes transferred into the cache, in
    /// <see cref="StreamBytesTotal"/>, that have been written back to regular storage pools.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public ulong StreamBytesCopied { get; set; }

    /// <summary>
    /// Gets or set the running total of bytes transferred into the cache.  The raw data
    /// value, as opposed to.
    /// <see cref="StreamBytesAllocated"/>, which measures the amount of space consumed on
    /// cache storage pools.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public ulong StreamBytesTotal { get; set; }

    /// <summary>
    /// Gets or sets the percentage of bytes that have to be written to regular storage
    /// pools before they can be released to one of the revert-on-close processors.  This
    /// is minumum of <see cref="RevertOnCloseUsagePercent"/> and <see cref="RevertOnCloseAttachedPercent"/>.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent)]
    public ulong StreamRevertOrDetachPercent { get; set; }

    /// <summary>
    /// Gets or sets the percentage of cache storage pool capacity that is allocated to
    /// stream data.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 3)]
    public ulong StreamAllocationPercent { get; set; }

    /// <summary>
    /// Gets or sets the number of seconds that data should be retained for before copying to the backing pools.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.TimeSpan, Version = 3)]
    public ulong RetentionPeriod { get; set; }

    /// <summary>
    /// Gets or sets the number of bytes of data stored in the cache.  When compression is
    /// enabled this number should be higher than <see cref="StreamBytesAllocated"/>.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 5)]
    public ulong StreamBytesUsed { get; set; }

    /// <summary>
    /// Gets or sets the number of bytes physically allocated from the cache.  When
    /// compression is enabled this number should be lower than <see cref="StreamBytesUsed"/>.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 5)]
    public ulong StreamBytesAllocated { get; set; }

    /// <inheritdoc />
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public new ulong BytesAllocated
    {
        // This property has no storage of its own: both accessors forward to the inherited
        // BytesAllocated, so a value set through a PoolLogicalDiskPerformance reference and one
        // set through this type are the same value. The redeclaration attaches this type's own
        // DataMember and PerfMemberDescription attributes to it.
        get => base.BytesAllocated;
        set => base.BytesAllocated = value;
    }

    /// <summary>
    /// Initializes a new <see cref="StreamLogicalDiskPerformance"/> object.
    /// </summary>
    public StreamLogicalDiskPerformance()
    {
    }

    /// <summary>
    /// Initializes a new <see cref="StreamLogicalDiskPerformance"/> object.
    /// </summary>
    /// <param name="basePerf">The <see cref="PoolLogicalDiskPerformance"/> from which to initialize.</param>
    public StreamLogicalDiskPerformance(PoolLogicalDiskPerformance basePerf) : base(basePerf)
    {
        // Only the LogicalDiskPerformance view of basePerf is passed to the base constructor, and
        // the pool-level counters are copied here one by one. BytesAllocated goes through the
        // forwarding property above, so it lands in the inherited storage. The stream counters
        // declared in this class are never assigned here and stay at 0. A counter added to
        // PoolLogicalDiskPerformance needs a line in this list, or a promoted object reports 0 for
        // it.
        BytesAllocated = basePerf.BytesAllocated;
        BytesMigrated = basePerf.BytesMigrated;
        PercentReplaced = basePerf.PercentReplaced;
        BytesOutOfAffinity = basePerf.BytesOutOfAffinity;
        BytesTogglingEncryption = basePerf.BytesTogglingEncryption;
        BytesOutOfSettings = basePerf.BytesOutOfSettings;
        CapacityOptimizedBytesAllocated = basePerf.CapacityOptimizedBytesAllocated;
    }
}
