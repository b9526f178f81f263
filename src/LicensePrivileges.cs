using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to license administration.
	/// </summary>
	[Flags]
	public enum LicensePrivileges : ulong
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
