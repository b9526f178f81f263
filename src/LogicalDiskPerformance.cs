using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
  /// <summary>
  /// Describes the performance data for logical disks.
  /// </summary>
  [DataContract]
  [PerfContractDescription ( PerformanceType.LogicalDiskPerformance, 6 )]
  public class LogicalDiskPerformance : PerformanceData
  {

    /// <summary>
    /// Gets/sets the total number of bytes transferred (read+write)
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
    /// The total number of read/write operations performed since the 
    /// performance data was last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalOperations { get; set; }

    /// <summary>
    /// The total number of read operations performed since the 
    /// performance data was last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalReads { get; set; }

    /// <summary>
    /// The total number of write operations performed since the 
    /// performance data was last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalWrites { get; set; }




    /// <summary>
    /// The number of cache hits on the read cache.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 CacheReadHits { get; set; }

    /// <summary>
    /// The number of cache misses on the read cache.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 CacheReadMisses { get; set; }

    /// <summary>
    /// The number of cache hits on the write cache.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 CacheWriteHits { get; set; }

    /// <summary>
    /// The number of cache misses on the write cache.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 CacheWriteMisses { get; set; }

    /// <summary>
    /// The number of bytes that were satisfied out of the read 
    /// cache since the counters were reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 CacheReadHitBytes { get; set; }

    /// <summary>
    /// The number of bytes that resulted in a miss on the read 
    /// cache since the counters were reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 CacheReadMissBytes { get; set; }

    /// <summary>
    /// The number of bytes that were satisfied out of the write 
    /// cache since the counters were reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 CacheWriteHitBytes { get; set; }

    /// <summary>
    /// The number of bytes that resulted in a miss on the write 
    /// cache since the counters were reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 CacheWriteMissBytes { get; set; }



    /// <summary>
    /// The percent of severely degraded or at risk data that has been recovered.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 PercentRecovered { get; set; }

    /// <summary>
    /// The number of writes that have yet to be mirrored to a remote node.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer )]
    public UInt64 PendingClientIOsToMirror { get; set; }

    /// <summary>
    /// The number of I/Os the recovery (out-of-sync) operations will issue.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer )]
    public UInt64 PendingRecoveryIOs { get; set; }

    /// <summary>
    /// The number of reads issued to the remote node.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 RemoteReads { get; set; }

    /// <summary>
    /// The number of writes issued to the remote node.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 RemoteWrites { get; set; }

    /// <summary>
    /// The number of bytes recovered during a recovery (out-of-sync) operation.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesRecovered { get; set; }

    /// <summary>
    /// The number of bytes to recover the unit from it's current status back to normal.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesToRecover { get; set; }



    /// <summary>
    /// The total amount of time the storage device has spent to perform read operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "TotalReads" )]
    public UInt64 TotalReadTime { get; set; }

    /// <summary>
    /// The total amount of time the storage device has spent to perform write operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "TotalWrites" )]
    public UInt64 TotalWriteTime { get; set; }

    /// <summary>
    /// The maximum amount of time a read I/O to the volume has taken since 
    /// the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 MaxReadTime { get; set; }

    /// <summary>
    /// The maximum amount of time a write I/O to the volume has taken since 
    /// the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 MaxWriteTime { get; set; }

    //
    // v2
    //

    /// <summary>
    /// The current percentage of data remaining to be replaced/migrated.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 2 )]
    public UInt64 PercentReplaced { get; set; }


    //
    // v3
    //

    /// <summary>
    /// The instantaneous count of how many writes the back end has received since the stat was last cleared.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 3 )]
    public UInt64 CacheBackendTotalWrites { get; set; }

    /// <summary>
    /// The instantaneous count of how many reads the back end has received since the stat was last cleared.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 3 )]
    public UInt64 CacheBackendTotalReads { get; set; }

    /// <summary>
    /// The cumulative amount of time the cached storage device has spent to perform write operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "CacheBackendTotalWrites", Version = 3 )]
    public UInt64 CacheBackendTotalWriteTime { get; set; }

    /// <summary>
    /// The cumulative amount of time the cached storage device has spent to perform read operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "CacheBackendTotalReads", Version = 3 )]
    public UInt64 CacheBackendTotalReadTime { get; set; }

    /// <summary>
    /// The maximum amount of time a read I/O to the backend device behind the cache since 
    /// the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
    public UInt64 CacheBackendMaxReadTime { get; set; }

    /// <summary>
    /// The maximum amount of time a write I/O to the backend device behind the cache since 
    /// the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
    public UInt64 CacheBackendMaxWriteTime { get; set; }



    //
    // v4
    //

    /// <summary>
    /// The maximum amount of time an I/O to the backend device behind the cache has taken 
    /// since the counters were last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 4 )]
    public UInt64 CacheBackendMaxIOTime { get; set; }


    //
    // v6
    //

    /// <summary>
    /// The total number of read/write operations performed to the backend 
    /// device behind the cache since the performance data was last reset.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer, Version = 6 )]
    public UInt64 CacheBackendTotalOperations { get; set; }

    /// <summary>
    /// The total amount of time the storage device has spent to perform operations to the backend
    /// device behind the cache.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "CacheBackendTotalOperations", Version = 6 )]
    public UInt64 CacheBackendTotalOperationsTime { get; set; }

  }

}
