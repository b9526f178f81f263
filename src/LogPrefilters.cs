/*
 * Lists of source captions, ids, source types, visibilities and levels, serialized together as one
 * prefilter set.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
	[DataContract]
	public class LogPrefilters
	{
		[DataMember]
		public string[]				SourceCaptions;
		[DataMember]
		public string[]				SourceIds;
		[DataMember]
		public LogSourceType[]		SourceTypes;
		[DataMember]
		public LogVisibility[]		LogVisibilities;
		[DataMember]
		public LogLevel[]			LogLevels;
	}
}
