using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to port administration.
	/// </summary>
	[Flags]
	public enum PortPrivileges : ulong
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
