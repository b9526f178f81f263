using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to server machine administration.
	/// </summary>
	[Flags]
	public enum ServerMachinePrivileges : ulong
	{
		/// <summary>
		/// No privileges.
		/// </summary>
		None = 0,
		/// <summary>
		/// Privilege to rescan disks.
		/// </summary>
		RescanDisks = 1UL << 0,
		/// <summary>
		/// All privileges flag.
		/// </summary>
		All = ulong.MaxValue
	}
}
