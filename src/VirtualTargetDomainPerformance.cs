using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{

  /// <summary>
  /// Encapsulates performance information about a virtual disk group.
  /// </summary>
  [DataContract]
  [PerfContractDescription( PerformanceType.VirtualTargetDomainPerformance, 2 )]
  public class VirtualTargetDomainPerformance : PerformanceData
  {

    /// <summary>
    /// Gets or sets the total number of bytes transferred (read, written etc) for this virtual disk group.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesTransferred { get; set; }

    /// <summary>
    /// Gets or sets the total number of bytes read for this virtual disk group.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesRead { get; set; }

    /// <summary>
    /// Gets or sets the total number of bytes written for this virtual disk group.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesWritten { get; set; }

    /// <summary>
    /// Gets or sets the total number of read operations since monitoring has started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalReads { get; set; }

    /// <summary>
    /// Gets or sets the total number of write operations since monitoring has started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalWrites { get; set; }

    /// <summary>
    /// Gets or sets the total number of operations performed by this virtual disk group.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalOperations { get; set; }

    /// <summary>
    /// Gets or sets the total time spent doing read operations (in 100ns ticks).
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Time, PerfValueType.TimeSpan, "TotalReads" )]
    public UInt64 TotalReadTime { get; set; }

    /// <summary>
    /// Gets or sets the total time spent doing write operations (in 100ns ticks).
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Time, PerfValueType.TimeSpan, "TotalWrites" )]
    public UInt64 TotalWriteTime { get; set; }

    /// <summary>
    /// Gets or sets the maximum time for read operations, in 100ns ticks.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 MaxReadTime { get; set; }

    /// <summary>
    /// Gets or sets the maximum time for write operations, in 100ns ticks.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 MaxWriteTime { get; set; }

    /// <summary>
    /// Gets or sets the maximum size of any particular read operation.
    /// </summary>
    /// <value>
    /// The maximum size, in bytes.
    /// </value>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2 )]
    public UInt64 MaxReadSize { get; set; }

    /// <summary>
    /// Gets or sets the maximum size of any particular write operation.
    /// </summary>
    /// <value>
    /// The maximum size, in bytes.
    /// </value>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2 )]
    public UInt64 MaxWriteSize { get; set; }

    /// <summary>
    /// Gets or sets the maximum size of any particular operation.
    /// </summary>
    /// <value>
    /// The maximum size, in bytes.
    /// </value>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2 )]
    public UInt64 MaxOperationSize { get; set; }

  }
}
