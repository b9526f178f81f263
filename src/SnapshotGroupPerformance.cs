/*
 * Defines SnapshotGroupPerformance, the counter record for a snapshot virtual disk group, which
 * extends the shared group counters with snapshot-specific ones. These are the migration and
 * difference percentages, the snapshot read and write totals, and the bytes copied for snapshot
 * activity. The percentages and TotalSnapshotBytesMigrated are tagged Instantaneous, while the
 * snapshot read and write totals are tagged Cumulative. An instance is built either empty or from
 * a VirtualDiskGroupBasePerformance, in which case only the base counters carry over.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// Class containing information on the performance of a snapshot VDisk
/// </summary>
[DataContract]
[PerfContractDescription(PerformanceType.SnapshotGroupPerformance, 1)]
public class SnapshotGroupPerformance : VirtualDiskGroupBasePerformance
{
    /// <summary>
    /// Gets or sets the percentage of data held on disks that has been migrated to backing.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent)]
    public ulong MigrationPercentage { get; set; }

    /// <summary>
    /// Gets or sets the percentage of data held on disks that was different to the
    /// base VDisk.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent)]
    public ulong DifferencePercentage { get; set; }

    /// <summary>
    /// Gets or sets the running total of read operations by the snapshot.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong SnapshotReads { get; set; }

    /// <summary>
    /// Gets or sets the running total of write operations by the snapshot.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong SnapshotWrites { get; set; }

    /// <summary>
    /// Gets or sets the current value of the total number of bytes copied to support
    /// snapshot activities.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public ulong TotalSnapshotBytesMigrated { get; set; }

    /// <summary>
    /// Initializes a new <see cref="SnapshotGroupPerformance"/> object.
    /// </summary>
    /// <param name="performance">The <see cref="VirtualDiskGroupBasePerformance"/> from which to initialize.</param>
    public SnapshotGroupPerformance(VirtualDiskGroupBasePerformance performance) : this()
    {
        // Chained through this(), this constructor copies the same 23 base counters, in the same
        // order, as the VirtualDiskGroupPerformance and RollbackGroupPerformance constructors.
        // Passing a VirtualDiskGroupPerformance here drops its DestageTime, since only members of
        // the base class are read.
        BytesAllocated = performance.BytesAllocated;
        CacheReadHitBytes = performance.CacheReadHitBytes;
        CacheReadHits = performance.CacheReadHits;
        CacheReadMissBytes = performance.CacheReadMissBytes;
        CacheReadMisses = performance.CacheReadMisses;
        CacheWriteHitBytes = performance.CacheWriteHitBytes;
        CacheWriteHits = performance.CacheWriteHits;
        CacheWriteMissBytes = performance.CacheWriteMissBytes;
        CacheWriteMisses = performance.CacheWriteMisses;
        InitializationPercentage = performance.InitializationPercentage;
        ConsistencyCheckPercentage = performance.ConsistencyCheckPercentage;
        ReplicationBytesSent = performance.ReplicationBytesSent;
        ReplicationBytesToSend = performance.ReplicationBytesToSend;
        ReplicationTimeLag = performance.ReplicationTimeLag;
        MaxReplicationTimeDifference = performance.MaxReplicationTimeDifference;
        TestModeProgressPercentage = performance.TestModeProgressPercentage;
        TotalBytesMigrated = performance.TotalBytesMigrated;
        TotalBytesRead = performance.TotalBytesRead;
        TotalBytesTransferred = performance.TotalBytesTransferred;
        TotalBytesWritten = performance.TotalBytesWritten;
        TotalOperations = performance.TotalOperations;
        TotalReads = performance.TotalReads;
        // The five snapshot counters are never assigned, so MigrationPercentage,
        // DifferencePercentage, SnapshotReads, SnapshotWrites and TotalSnapshotBytesMigrated start
        // at 0 until the caller sets them. A counter added to VirtualDiskGroupBasePerformance
        // needs a matching line in this list.
        TotalWrites = performance.TotalWrites;
    }

    /// <summary>
    /// Initializes a new <see cref="SnapshotGroupPerformance"/> object.
    /// </summary>
    public SnapshotGroupPerformance()
    {
    }
}
