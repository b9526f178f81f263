using System;
using System.Runtime.Serialization;


namespace EvveVex.Executive
{
  /// <summary>
  /// Describes the performance data for pool logical disks.
  /// </summary>
  [DataContract]
  [PerfContractDescription ( PerformanceType.PoolLogicalDiskPerformance, 8 )]
  public class PoolLogicalDiskPerformance : LogicalDiskPerformance
  {

    /// <summary>
    /// Default constructor.
    /// </summary>
    public PoolLogicalDiskPerformance ()
    {
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    public PoolLogicalDiskPerformance ( LogicalDiskPerformance basePerf )
      : this ()
    {
      BytesRecovered = basePerf.BytesRecovered;
      BytesToRecover = basePerf.BytesToRecover;
      PercentRecovered = basePerf.PercentRecovered;
      PercentReplaced = basePerf.PercentReplaced;
      CacheReadHitBytes = basePerf.CacheReadHitBytes;
      CacheReadHits = basePerf.CacheReadHits;
      CacheReadMissBytes = basePerf.CacheReadMissBytes;
      CacheReadMisses = basePerf.CacheReadMisses;
      CacheWriteHitBytes = basePerf.CacheWriteHitBytes;
      CacheWriteHits = basePerf.CacheWriteHits;
      CacheWriteMissBytes = basePerf.CacheWriteMissBytes;
      CacheWriteMisses = basePerf.CacheWriteMisses;
      PendingClientIOsToMirror = basePerf.PendingClientIOsToMirror;
      PendingRecoveryIOs = basePerf.PendingRecoveryIOs;
      RemoteReads = basePerf.RemoteReads;
      RemoteWrites = basePerf.RemoteWrites;
      TotalBytesRead = basePerf.TotalBytesRead;
      TotalBytesTransferred = basePerf.TotalBytesTransferred;
      TotalBytesWritten = basePerf.TotalBytesWritten;
      TotalOperations = basePerf.TotalOperations;
      TotalReads = basePerf.TotalReads;
      TotalWrites = basePerf.TotalWrites;
      TotalReadTime = basePerf.TotalReadTime;
      TotalWriteTime = basePerf.TotalWriteTime;
      MaxReadTime = basePerf.MaxReadTime;
      MaxWriteTime = basePerf.MaxWriteTime;
      CacheBackendMaxReadTime = basePerf.CacheBackendMaxReadTime;
      CacheBackendMaxWriteTime = basePerf.CacheBackendMaxWriteTime;
      CacheBackendMaxIOTime = basePerf.CacheBackendMaxIOTime;
      CacheBackendTotalReads = basePerf.CacheBackendTotalReads;
      CacheBackendTotalReadTime = basePerf.CacheBackendTotalReadTime;
      CacheBackendTotalWrites = basePerf.CacheBackendTotalWrites;
      CacheBackendTotalWriteTime = basePerf.CacheBackendTotalWriteTime;
      CacheBackendTotalOperations = basePerf.CacheBackendTotalOperations;
      CacheBackendTotalOperationsTime = basePerf.CacheBackendTotalOperationsTime;
    }



    /// <summary>
    /// Amount of data allocated in the pool for this logical disk.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesAllocated { get; set; }

    /// <summary>
    /// Amount of data this pool disk migrated from this pool member to others (out of this pool member).
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 BytesMigrated { get; set; }


    //
    // v3
    //


    /// <summary>
    /// # of allocated bytes on another pool member.  DataReplicaMovement.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 3 )]
    public UInt64 BytesOutOfAffinity { get; set; }


    //
    // v4
    //

    /// <summary>
    /// # of allocated bytes on another pool member pending conversion.  
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 4 )]
    public UInt64 BytesTogglingEncryption { get; set; }


    //
    // v7
    //

    /// <summary>
    /// Number of bytes for logical disk whose pool-level copy isn't in the right storage tier.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 7 )]
    public UInt64 BytesOutOfSettings { get; set; }

    //
    // v8
    //

    /// <summary>
    /// Storage pool bytes allocated being provided by capacity-optimized pool members.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 8 )]
    public UInt64 CapacityOptimizedBytesAllocated { get; set; }
  }


}
