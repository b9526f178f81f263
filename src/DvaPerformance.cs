using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{

  /// <summary>
  /// Encapsulates datastore disk performance information.
  /// </summary>
  [DataContract]
  [PerfContractDescription( PerformanceType.DvaPerformance, 2 )]
  public class DvaPerformance : PerformanceData
  {

    /// <summary>
    /// Gets or sets the number of bytes allocated.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, SystemHealthMonitored = true )]
    public UInt64 BytesAllocated { get; set; }

    /// <summary>
    /// Gets or sets the number of allocatable bytes available for samples.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, SystemHealthMonitored = true )]
    public UInt64 BytesAvailable { get; set; }

    /// <summary>
    /// Gets or sets the total number of allocatable bytes.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesTotal { get; set; }

    /// <summary>
    /// Gets or sets the compression ratio percentage.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 CompressionRatioPercentage { get; set; }

    /// <summary>
    /// Gets or sets the deduplication ratio percentage.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 DeduplicationRatioPercentage { get; set; }

    /// <summary>
    /// Gets or sets the percentage of space available for new CVS instance(s).
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.Percent )]
    public UInt64 PercentAvailable { get; set; }

    /// <summary>
    /// Gets or sets the number of L2ARC bytes allocated.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
    public UInt64 L2ARCBytesAllocated { get; set; }

    /// <summary>
    /// Gets or sets the number of special mirror bytes allocated.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
    public UInt64 SpecialMirrorBytesAllocated { get; set; }

    /// <summary>
    /// Gets or sets the total number of L2ARC bytes available.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
    public UInt64 L2ARCBytesTotal { get; set; }
      
    /// <summary>
    /// Gets or sets the total number of special mirror bytes available.
    /// </summary>
    [DataMember]
    [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
    public UInt64 SpecialMirrorBytesTotal { get; set; }
  }
}
