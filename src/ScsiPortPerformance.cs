using System;
using System.Runtime.Serialization;


namespace EvveVex.Executive
{
  /// <summary>
  /// Describes the performance data for SCSI ports.
  /// </summary>
  [DataContract]
  [PerfContractDescription ( PerformanceType.ScsiPortPerformance, 2 )]
  public class ScsiPortPerformance : PerformanceData
  {

    //
    // Operation statistcis
    //

    /// <summary>
    /// Gets/sets the total number of bytes transferred
    /// since the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesTransferred { get; set; }

    /// <summary>
    /// Gets/sets the total number of bytes read since
    /// the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesRead { get; set; }

    /// <summary>
    /// Gets/sets the total number of bytes written since
    /// the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesWritten { get; set; }

    /// <summary>
    /// The total number of operations (read + write)
    /// handled by the ScsiPort.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalOperations { get; set; }

    /// <summary>
    /// The total number of reads handled by the ScsiPort.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalReads { get; set; }

    /// <summary>
    /// The total number of writes handled by the ScsiPort.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalWrites { get; set; }


    //
    // v2
    //

    /// <summary>
    /// The size of the largest read I/O operation.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2 )]
    public UInt64 MaxReadSize { get; set; }

    /// <summary>
    /// The size of the largest write I/O operation.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2 )]
    public UInt64 MaxWriteSize { get; set; }

    /// <summary>
    /// The size of the largest I/O operation.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.DataSize, Version = 2 )]
    public UInt64 MaxOperationSize { get; set; }

  }
}
