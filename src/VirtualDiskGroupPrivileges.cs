using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to virtual disk group administration.
	/// </summary>
	[Flags]
	public enum VirtualDiskGroupPrivileges : ulong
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
