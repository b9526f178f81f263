using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to virtual disk administration.
	/// </summary>
	[Flags]
	public enum VirtualDiskPrivileges : ulong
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
