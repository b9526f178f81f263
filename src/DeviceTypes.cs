using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Type of the disk.
	/// </summary>
	public enum DeviceTypes
    {
		/// <summary>
		/// Unknown type.
		/// </summary>
        Unknown,

		/// <summary>
		/// Normal disk.
		/// </summary>
        Normal,

		/// <summary>
		/// SLOG.
		/// </summary>
        SLOG,

		/// <summary>
		/// L2ARC.
		/// </summary>
        L2ARC,

		/// <summary>
		/// Special mirror.
		/// </summary>
        SpecialMirror
    }
}
