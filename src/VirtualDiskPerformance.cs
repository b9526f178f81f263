using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// Class containing information on the performance of a VDisk
/// </summary>
[DataContract]
[PerfContractDescription(PerformanceType.VirtualDiskPerformance, 7)]
public sealed class VirtualDiskPerformance : PerformanceData
{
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
    /// Total time (in 100ns units) of all operations
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Time, PerfValueType.TimeSpan, "TotalOperations")]
    public ulong TotalOperationsTime { get; set; }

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
    /// Instantaneous count of the time difference from the last time we sent a write to the time that
    /// the write we are replicating was actually written.  This takes into account the replicating potentially
    /// being behind
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.TimeSpan, Version = 5)]
    public ulong ReplicationTimeDifference { get; set; }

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

    /// <summary>
    /// Byte Count of Allocated Space
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2)]
    public ulong BytesAllocated { get; set; }

    /// <summary>
    /// Percent allocation of the virtual disk
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 2)]
    public ulong PercentAllocated { get; set; }

    /// <summary>
    /// IO stats for bytes out of affinity
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2)]
    public ulong BytesOutOfAffinity { get; set; }

    /// <summary>
    /// The currently average percentage of bytes out of affinity for that period
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 3)]
    public ulong PercentBytesOutOfAffinity { get; set; }

    /// <summary>
    /// The maximum time for a write that reached its peer
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3)]
    public ulong MaxReadWriteTime { get; set; }

    /// <summary>
    /// IO stats for bytes toggling encryption
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 4)]
    public ulong BytesTogglingEncryption { get; set; }

    /// <summary>
    /// Total percent of bytes having their encrypted status changed.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 4)]
    public ulong PercentTogglingEncryption { get; set; }

    /// <summary>
    /// The total number of bytes with their settings out of policy
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 6)]
    public ulong BytesOutOfSettings { get; set; }

    /// <summary>
    /// The total percent of bytes with their settings out of policy
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 6)]
    public ulong PercentBytesOutOfSettings { get; set; }
}
