/*
 * One sort key and its direction. ToString gives, for example, "Desc by " followed by the
 * formatted parameter.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
	[DataContract]
	public class LogSortCriteria
	{
		[DataMember]
		public LogParameterNames	Parameter;
		[DataMember]
		public bool					SortDescending;

		public override string ToString()
		{
			return ((SortDescending) ? ("Desc") : ("Asc") )+" by "+Parameter.Format();
		}
	}
}
