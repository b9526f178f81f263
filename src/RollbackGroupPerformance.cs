/*
 * Defines RollbackGroupPerformance, the counter record for a rollback virtual disk group. It
 * declares no counters of its own, so its content is the VirtualDiskGroupBasePerformance counters
 * tagged with its own PerformanceType. It is created either empty or copied from any record in the
 * group family.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// Class containing information on the performance of a rollback VDisk
/// </summary>
[DataContract]
[PerfContractDescription(PerformanceType.RollbackGroupPerformance, 1)]
public class RollbackGroupPerformance : VirtualDiskGroupBasePerformance
{
    /// <summary>
    /// Initializes a new <see cref="RollbackGroupPerformance"/> object.
    /// </summary>
    /// <param name="performance">The <see cref="VirtualDiskGroupBasePerformance"/> from which to initialize.</param>
    public RollbackGroupPerformance(VirtualDiskGroupBasePerformance performance) : this()
    {
        // This constructor copies every counter declared on VirtualDiskGroupBasePerformance after
        // this() runs. Because the class adds nothing, the copy is complete for the group
        // counters. The extra counters of a snapshot or group source are dropped, and members of
        // PerformanceData are not copied.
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
        TotalWrites = performance.TotalWrites;
    }

    /// <summary>
    /// Initializes a new <see cref="RollbackGroupPerformance"/> object.
    /// </summary>
    public RollbackGroupPerformance()
    {
    }
}
