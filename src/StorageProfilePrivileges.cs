using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to storage profile administration.
	/// </summary>
	[Flags]
	public enum StorageProfilePrivileges : ulong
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
