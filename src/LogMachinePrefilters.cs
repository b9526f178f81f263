/*
 * Ties a machine id to one allowed and one suppressed prefilter set for serialization.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
	[DataContract]
	public class LogMachinePrefilters
	{
		[DataMember]
		public string				MachineId;
		[DataMember]
		public LogPrefilters		AllowedPrefilters;
		[DataMember]
		public LogPrefilters		SuppressedPrefilters;
	}
}
