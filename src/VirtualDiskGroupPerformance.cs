/*
 * Defines VirtualDiskGroupPerformance, the counter record for a virtual disk group, which adds a
 * DestageTime date counter to the shared group counters inherited from
 * VirtualDiskGroupBasePerformance. It can be created empty, or from any
 * VirtualDiskGroupBasePerformance instance, including another subclass. In that case the base
 * counters are copied across while DestageTime stays at 0.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// Class containing information on the performance of a VDisk
/// </summary>
[DataContract]
[PerfContractDescription(PerformanceType.VirtualDiskGroupPerformance, 1)]
public class VirtualDiskGroupPerformance : VirtualDiskGroupBasePerformance
{
    /// <summary>
    /// Gets or sets the timestamp of the last destage for this disk.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Date, PerfValueType.DateTime)]
    public ulong DestageTime { get; set; }

    /// <summary>
    /// Initializes a new <see cref="VirtualDiskGroupPerformance"/> object.
    /// </summary>
    /// <param name="performance">The <see cref="VirtualDiskGroupBasePerformance"/> from which to initialize.</param>
    public VirtualDiskGroupPerformance(VirtualDiskGroupBasePerformance performance) : this()
    {
        // The copy runs after the empty constructor via this() and covers all 23 counters declared
        // on VirtualDiskGroupBasePerformance. Each counter is a ulong, so the new object shares
        // nothing with the source. Members inherited from PerformanceData are not copied here. A
        // counter added to the base class must be added here too, or it reads 0 in the copy.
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
    /// Initializes a new <see cref="VirtualDiskGroupPerformance"/> object.
    /// </summary>
    public VirtualDiskGroupPerformance()
    {
    }
}
