/*
 * Pairs a machine id with its machine name for serialization.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
	[DataContract]
	public class LogMachineInfo
	{
		[DataMember]
		public string				MachineId;
		[DataMember]
		public string				MachineName;
	}
}
