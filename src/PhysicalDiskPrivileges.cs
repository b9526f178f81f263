using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to physical disk administration.
	/// </summary>
	[Flags]
	public enum PhysicalDiskPrivileges : ulong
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
