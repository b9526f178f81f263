using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// Base class for replication Performance counters.
/// </summary>
[DataContract]
[PerfContractDescription(PerformanceType.ReplicationPerformance, 3)]
public class ReplicationPerformance : PerformanceData
{
    /// <summary>
    /// Replicated MB Sent.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong BytesSent { get; set; }

    /// <summary>
    /// Bytes to send to peer system (for replication).
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public ulong BytesToSend { get; set; }

    /// <summary>
    /// Time lag.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.TimeSpan)]
    public ulong TimeLag { get; set; }

    /// <summary>
    /// Time difference.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.TimeSpan, Version = 3)]
    public ulong TimeDifference { get; set; }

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
    /// Percent of free space available on the replication buffer.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 2)]
    public ulong ReplicationBufferPercentFreeSpace { get; set; } = 100;
}
