using System;
using System.Runtime.Serialization;


namespace EvveVex.Executive
{
  /// <summary>
  /// Describes the performance data for physical disks.
  /// </summary>
  [DataContract]
  [PerfContractDescription ( PerformanceType.PhysicalDiskPerformance, LATEST_COUNTER_VERSION )]
  public class PhysicalDiskPerformance : PerformanceData
  {

    /// <summary>
    /// Current version for perf ctr data, should be updated in case of versioned perf ctr changes.
    /// </summary>
    public const int LATEST_COUNTER_VERSION = 4;


    /// <summary>
    /// The total amount of time the storage device has spent to perform read operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "TotalReads", SystemHealthMonitored = true )]
    public UInt64 TotalReadsTime { get; set; }

    /// <summary>
    /// The total amount of time the storage device has spent to perform write operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "TotalWrites", SystemHealthMonitored = true )]
    public UInt64 TotalWritesTime { get; set; }


    /// <summary>
    /// Total number of I/O requests waiting to get posted.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer )]
    public UInt64 TotalPendingCommands { get; set; }


    /// <summary>
    /// The total number of read operations performed.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer, SystemHealthMonitored = true )]
    public UInt64 TotalReads { get; set; }

    /// <summary>
    /// The total number of write operations performed.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer, SystemHealthMonitored = true )]
    public UInt64 TotalWrites { get; set; }

    /// <summary>
    /// The total number of read/write operations performed.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalOperations { get; set; }

    /// <summary>
    /// The total number of bytes read from the storage device.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize, SystemHealthMonitored = true )]
    public UInt64 TotalBytesRead { get; set; }

    /// <summary>
    /// The total number of bytes written to the storage device.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize, SystemHealthMonitored = true )]
    public UInt64 TotalBytesWritten { get; set; }

    /// <summary>
    /// Gets/sets the total number of bytes transferred (read+write)
    /// since the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesTransferred { get; set; }


    //
    // v2
    //

    /// <summary>
    /// The total amount of time the storage device has spent performing operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "TotalOperations", Version = 2 )]
    public UInt64 TotalOperationsTime { get; set; }




    //
    // v3
    //

    /// <summary>
    /// The maximum amount of time a read I/O to the volume has taken since 
    /// the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
    public UInt64 MaxReadTime { get; set; }

    /// <summary>
    /// The maximum amount of time a write I/O to the volume has taken since 
    /// the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
    public UInt64 MaxWriteTime { get; set; }

    /// <summary>
    /// Gets/sets the maxmimum amount of time an I/O to the device has take 
    /// since the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
    public UInt64 MaxReadWriteTime { get; set; }




    //
    // v4
    //

    /// <summary>
    /// Amount of time device is idle.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.TimePercentage, PerfValueType.Percent, Version = 4 )]
    public UInt64 PercentIdleTime { get; set; }

    /// <summary>
    /// Number of currently infligh operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.AverageQueueLength, PerfValueType.DataTransfer, "TotalOperationsTime", Version = 4 )]
    public UInt64 AverageQueueLength { get; set; }

  }

}
