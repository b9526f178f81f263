namespace EvveVex.Executive
{

  /// <summary>
  /// Contains host group performance data.
  /// </summary>
  [System.Runtime.Serialization.DataContract]
  [PerfContractDescription( PerformanceType.HostGroupPerformance, 1 )]
  public class HostGroupPerformance : MachinePerformance
  {
  }
}
