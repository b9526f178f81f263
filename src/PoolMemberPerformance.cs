using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
  /// <summary>
  /// Describes the performance data measured by pool member perr block driver.
  /// </summary>
  [DataContract]
  [PerfContractDescription ( PerformanceType.PoolMemberPerformance, 1 )]
  public class PoolMemberPerformance : PerformanceData
  {

    /// <summary>
    /// Amount of data allocated in the pool across all pool members. Instantaneous.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesAllocated { get; set; }

    /// <summary>
    /// Amount of pool space left on the disk for this disk type (SAS, FC, SSD, etc)
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesAvailable { get; set; }

    /// <summary>
    /// Amount of pool space in the process of being reclaimed (trimmed) on this pool 
    /// member (by CDP and returned to being available).  Instanteous.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesInReclamation { get; set; }

    /// <summary>
    /// Amount of data recovered in the recovery or repairs operations for this pool member.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesRecovered { get; set; }

    /// <summary>
    /// Amount of data remaining to be recovered in the progressing recovery (Dead/Broken) operation.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesRemainingToRecover { get; set; }

    /// <summary>
    /// Total data that needs to be recovered (may be less than BytesRemainingToRecover in case of a
    /// repair operation, and will equal BytesRemainingToRecover in case of a recovery operation).
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataSize )]
    public UInt64 BytesTotalToRecover { get; set; }

    /// <summary>
    /// Amount of data this pool member migrated to the host (cumulative outgoing migration volume).
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 BytesMigrated { get; set; }
  }
}
