using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to general administration.
	/// </summary>
	[Flags]
	public enum GeneralPrivileges : ulong
	{
		/// <summary>
		/// No privileges.
		/// </summary>
		None = 0,
		/// <summary>
		/// Privilege to view information.
		/// </summary>
		ViewInformation = 1UL << 0,
		/// <summary>
		/// All privileges flag.
		/// </summary>
		All = ulong.MaxValue
	}
}
