using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to partner controller administration.
	/// </summary>
	[Flags]
	public enum PartnerControllerPrivileges : ulong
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
