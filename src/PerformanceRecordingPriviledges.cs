using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the privileges applicable to performance recording administration.
	/// </summary>
	[Flags]
	public enum PerformanceRecordingPriviledges : ulong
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
