using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// Base class for mirroring Performance counters.
/// </summary>
[DataContract]
[PerfContractDescription(PerformanceType.MirroringPerformance, 1)]
public class MirroringPerformance : PerformanceData
{
    /// <summary>
    /// The latest version of the counter.
    /// </summary>
    public const int LATEST_COUNTER_VERSION = 1;

    /// <summary>
    /// Gets or sets the percetage of remaining bytes to recover for this leg.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.Percent)]
    public ulong PercentRecovered { get; set; }

    /// <summary>
    /// Gets or sets the number of pending client IOs to mirror for this leg.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataTransfer)]
    public ulong PendingClientIOsToMirror { get; set; }

    /// <summary>
    /// Gets or sets the number of pending recovery IOs for this leg.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataTransfer)]
    public ulong PendingRecoveryIOs { get; set; }

    /// <summary>
    /// Gets or sets the running total of remote read operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong RemoteReads { get; set; }

    /// <summary>
    /// Gets or sets the running total of remote write operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong RemoteWrites { get; set; }

    /// <summary>
    /// Gets or sets the number of bytes recovered.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public ulong BytesRecovered { get; set; }

    /// <summary>
    /// Gets or sets the number of bytes to recover.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Instantaneous, PerfValueType.DataSize)]
    public ulong BytesToRecover { get; set; }
}
