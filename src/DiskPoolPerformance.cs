using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{

  /// <summary>
  /// Encapsulates performance information about a disk pool.
  /// </summary>
  [DataContract]
  [PerfContractDescription( PerformanceType.DiskPoolPerformance, 3 )]
  public class DiskPoolPerformance : PerformanceData
  {

    /// <summary>
    /// Gets or sets the total number of bytes transferred (read, written or migrated).
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesTransferred { get; set; }

    /// <summary>
    /// Gets or sets the total number of bytes read.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesRead { get; set; }

    /// <summary>
    /// Gets or sets the total number of bytes written.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesWritten { get; set; }

    /// <summary>
    /// Gets or sets the total number of bytes migrated.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesMigrated { get; set; }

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
    /// Gets or sets the total number of read and write operations since monitoring has started.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalOperations { get; set; }

    /// <summary>
    /// Gets or sets the number of bytes allocated.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, SystemHealthMonitored = true )]
    public UInt64 BytesAllocated { get; set; }

    /// <summary>
    /// Gets or sets the number of bytes available for samples.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, SystemHealthMonitored = true )]
    public UInt64 BytesAvailable { get; set; }

    /// <summary>
    /// Gets or sets the number of bytes in reclamation.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, SystemHealthMonitored = true )]
    public UInt64 BytesInReclamation { get; set; }

    /// <summary>
    /// Gets or sets the total number of bytes.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesTotal { get; set; }

    /// <summary>
    /// Gets or sets the percentage of space allocated.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 PercentAllocated { get; set; }

    /// <summary>
    /// Gets or sets the percentage of space available for samples.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 PercentAvailable { get; set; }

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
    /// Gets or sets the total time spent doing operations (in 100ns ticks).
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Time, PerfValueType.TimeSpan, "TotalOperations" )]
    public UInt64 TotalOperationsTime { get; set; }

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
    /// Gets or sets the maximum time for read and write operations, in 100ns ticks.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 MaxReadWriteTime { get; set; }

    /// <summary>
    /// Gets or sets the total number of pool bytes available.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 MaxPoolBytes { get; set; }

    /// <summary>
    /// Gets or sets the number of available bytes reserved.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, SystemHealthMonitored = true )]
    public UInt64 BytesReserved { get; set; }

    /// <summary>
    /// Gets the allocated percentage.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 BytesAllocatedPercentage { get; set; }

    /// <summary>
    /// Gets the reserved percentage.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 BytesReservedPercentage { get; set; }

    /// <summary>
    /// Gets the reclaimable percentage.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 BytesInReclamationPercentage { get; set; }

    /// <summary>
    /// Gets the available percentage.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 BytesAvailablePercentage { get; set; }

    /// <summary>
    /// Gets or sets the bytes oversubscribed.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesOverSubscribed { get; set; }

    /// <summary>
    /// Gets or sets the estimated and expected depletion time of the disk pool.
    /// </summary>
    /// <remarks>
    /// This is estimated based on historical write I/O and does not include the effects of deduplication.
    /// </remarks>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.ConstrainedInstantaneous, PerfValueType.TimeSpan, MaxValue = 2592000000UL )]
    public UInt64 EstimatedDepletionTime { get; set; }

    /// <summary>
    /// Gets or sets the deduplication store free space percentage.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent, Version = 2 )]
    public UInt64 DeduplicationPoolPercentFreeSpace { get; set; }

    /// <summary>
    /// Gets or sets the expected deduplication store used space.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
    public UInt64 ExpectedDeduplicationPoolUsedSpace { get; set; }

    /// <summary>
    /// Gets or sets the deduplication store used space.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
    public UInt64 DeduplicationPoolUsedSpace { get; set; }

    /// <summary>
    /// Gets or sets the deduplication store free space.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
    public UInt64 DeduplicationPoolFreeSpace { get; set; }

    /// <summary>
    /// Gets or sets the deduplication store total space.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
    public UInt64 DeduplicationPoolTotalSpace { get; set; }

  }
}
