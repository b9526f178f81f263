namespace EvveVex.Executive
{

  /// <summary>
  /// Contains shared disk pool performance data.
  /// </summary>
  [System.Runtime.Serialization.DataContract]
  [PerfContractDescription( PerformanceType.SharedDiskPoolPerformance, 1 )]
  public class SharedDiskPoolPerformance : DiskPoolPerformance
  {
  }
}
