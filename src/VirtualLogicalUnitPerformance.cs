using System.Runtime.Serialization;

namespace EvveVex.Executive;

/// <summary>
/// Base class for virtual logical unit Performance counters.
/// </summary>
[DataContract]
[PerfContractDescription(PerformanceType.VirtualLogicalUnitPerformance, 2)]
public class VirtualLogicalUnitPerformance : PerformanceData
{
    /// <summary>
    /// The latest version of the counter.
    /// </summary>
    public const int LATEST_COUNTER_VERSION = 2;

    /// <summary>
    /// Gets or sets the total bytes transferred since the system started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize)]
    public ulong TotalBytesTransferred { get; set; }

    /// <summary>
    /// Gets or sets the total bytes transferred by read operations since the system
    /// started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize, SystemHealthMonitored = true)]
    public ulong TotalBytesRead { get; set; }

    /// <summary>
    /// Gets or sets the total bytes transferred by write operations since the system
    /// started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataSize, SystemHealthMonitored = true)]
    public ulong TotalBytesWritten { get; set; }

    /// <summary>
    /// Gets or sets the total read count since the system started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer, SystemHealthMonitored = true)]
    public ulong TotalReads { get; set; }

    /// <summary>
    /// Gets or sets the total write count since the system started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer, SystemHealthMonitored = true)]
    public ulong TotalWrites { get; set; }

    /// <summary>
    /// Gets or sets the total read and write count since the system started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Cumulative, PerfValueType.DataTransfer)]
    public ulong TotalOperations { get; set; }

    /// <summary>
    /// Gets or sets the running total number of 10-millionths of a second spent servicing
    /// read operations since the system started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Time, PerfValueType.TimeSpan, "TotalReads", SystemHealthMonitored = true)]
    public ulong TotalReadTime { get; set; }

    /// <summary>
    /// Gets or sets the running total number of 10-millionths of a second spent servicing
    /// write operations since the system started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Time, PerfValueType.TimeSpan, "TotalWrites", SystemHealthMonitored = true)]
    public ulong TotalWriteTime { get; set; }

    /// <summary>
    /// Gets or sets the time the slowest read operation achieved in 10-millionths of a
    /// second since the system started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Maximum, PerfValueType.TimeSpan)]
    public ulong MaxReadTime { get; set; }

    /// <summary>
    /// Gets or sets the time the slowest write operation achieved in 10-millionths of a
    /// second since the system started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Maximum, PerfValueType.TimeSpan)]
    public ulong MaxWriteTime { get; set; }

    /// <summary>
    /// Gets or sets the size of the largest read operation request since the server started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2)]
    public ulong MaxReadSize { get; set; }

    /// <summary>
    /// Gets or sets the size of the largest write operation request since the server started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2)]
    public ulong MaxWriteSize { get; set; }

    /// <summary>
    /// Gets or sets the size of the largest read or write operation request since the server started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription(PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2)]
    public ulong MaxOperationSize { get; set; }
}
