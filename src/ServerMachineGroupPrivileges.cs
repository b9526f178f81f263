using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to server machine group administration.
	/// </summary>
	[Flags]
	public enum ServerMachineGroupPrivileges : ulong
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
