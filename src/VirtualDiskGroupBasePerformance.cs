using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// A base class for performance counters for the virtual disk group family.
/// </summary>
[DataContract]
public class VirtualDiskGroupBasePerformance : PerformanceData
{
    /// <summary>
    /// Byte Count of Allocated Space
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public ulong BytesAllocated { get; set; }

    /// <summary>
    /// Total amount of data transferred, in bytes.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong TotalBytesTransferred { get; set; }

    /// <summary>
    /// Total amount of data read, in bytes
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong TotalBytesRead { get; set; }

    /// <summary>
    /// Total amount of data written, in bytes
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong TotalBytesWritten { get; set; }

    /// <summary>
    /// Total amount of data migrated, in bytes
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong TotalBytesMigrated { get; set; }

    /// <summary>
    /// Total number of read operations
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong TotalReads { get; set; }

    /// <summary>
    /// Total number of write operations
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong TotalWrites { get; set; }

    /// <summary>
    /// Total number of operations
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong TotalOperations { get; set; }

    /// <summary>
    /// Total cumulative cache read hits since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong CacheReadHits { get; set; }

    /// <summary>
    /// Total cumulative cache read misses since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong CacheReadMisses { get; set; }

    /// <summary>
    /// Total cumulative cache write hits since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong CacheWriteHits { get; set; }

    /// <summary>
    /// Total cumulative cache write misses since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong CacheWriteMisses { get; set; }

    /// <summary>
    /// Total cumulative cache read hit bytes since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong CacheReadHitBytes { get; set; }

    /// <summary>
    /// Total cumulative cache read miss bytes since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong CacheReadMissBytes { get; set; }

    /// <summary>
    /// Total cumulative cache write hit bytes since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong CacheWriteHitBytes { get; set; }

    /// <summary>
    /// Total cumulative cache write miss bytes since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong CacheWriteMissBytes { get; set; }

    /// <summary>
    /// Total cumulative bytes replicated since the last restart
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong ReplicationBytesSent { get; set; }

    /// <summary>
    /// Instantaneous count of the number of bytes that we still need to send
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public ulong ReplicationBytesToSend { get; set; }

    /// <summary>
    /// Instantaneous count of the time difference from the last time we sent a write to the time that
    /// the write we are replicating was actually written.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.TimeSpan)]
    public ulong ReplicationTimeLag { get; set; }

    /// <summary>
    /// Instantaneous count of the time difference fromthe last time we sent a write to the time that
    /// the write we are replicating was actually written.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.TimeSpan)]
    public ulong MaxReplicationTimeDifference { get; set; }

    /// <summary>
    /// Percentage of initialization that has completed
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent)]
    public ulong InitializationPercentage { get; set; }

    /// <summary>
    /// Percentage of test mode progress that has completed
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent)]
    public ulong TestModeProgressPercentage { get; set; }

    /// <summary>
    /// Percentage of consistency check that has completed
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent)]
    public ulong ConsistencyCheckPercentage { get; set; }
}
