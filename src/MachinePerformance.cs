using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{

  /// <summary>
  /// Contains performance information about a machine.
  /// </summary>
  [DataContract]
  [PerfContractDescription( PerformanceType.MachinePerformance, 2 )]
  public class MachinePerformance : PerformanceData
  {

    /// <summary>
    /// Gets or sets the total number of bytes transferred (read or written).
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesTransferred { get; set; }

    /// <summary>
    /// Gets or sets the total number of bytes read.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize, ChargeBackCounter = true )]
    public UInt64 TotalBytesRead { get; set; }

    /// <summary>
    /// Gets or sets the total number of bytes written.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize, ChargeBackCounter = true )]
    public UInt64 TotalBytesWritten { get; set; }

    /// <summary>
    /// Gets or sets the total number of read and write operations since monitoring has started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalOperations { get; set; }

    /// <summary>
    /// Gets or sets the total number of read operations since monitoring has started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer, ChargeBackCounter = true )]
    public UInt64 TotalReads { get; set; }

    /// <summary>
    /// Gets or sets the total number of write operations since monitoring has started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer, ChargeBackCounter = true )]
    public UInt64 TotalWrites { get; set; }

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

    /// <summary>
    /// Gets or sets total number of bytes provisioned.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2, ChargeBackCounter = true )]
    public UInt64 TotalBytesProvisioned { get; set; }
  }
}
