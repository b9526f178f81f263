using System.Runtime.Serialization;

namespace EvveVex.Executive
{
  /// <summary>
  /// Describes the performance data for shared physical disks.
  /// </summary>
  [DataContract]
  [PerfContractDescription ( PerformanceType.SharedPhysicalDiskPerformance, 1 )]
  public class SharedPhysicalDiskPerformance : PhysicalDiskPerformance
  {
  }
}
