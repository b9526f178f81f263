using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to replication administration.
	/// </summary>
	[Flags]
	public enum ReplicationPrivileges : ulong
	{
		/// <summary>
		/// No privileges.
		/// </summary>
		None = 0,
		/// <summary>
		/// All privileges flag.
		/// </summary>
		All = ulong.MaxValue
	}
}
