using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to user administration.
	/// </summary>
	[Flags]
	public enum UserPrivileges : ulong
	{
		/// <summary>
		/// No privileges.
		/// </summary>
		None = 0,
		/// <summary>
		/// Privilege to assign identifiable.
		/// </summary>
		AssignIdentifiable = 1UL << 0,
		/// <summary>
		/// All privileges flag.
		/// </summary>
		All = ulong.MaxValue
	}
}
