using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Disk properties.
	/// </summary>
	[Flags]
	public enum DiskFlags
	{
		/// <summary>
		/// No special/unknown properties.
		/// </summary>
		None					= 0,

		/// <summary>
		/// No longer present/used.
		/// </summary>
		AudioCD					= 0x00000001,

		/// <summary>
		/// Contains specific sector ranges assigned to virtual disks to handle failover conditions.
		/// </summary>
		HotSpare				= 0x00000002,

		/// <summary>
		/// Logical Volume Device information is contained in the device query part.
		/// </summary>
		ReserveCapable			= 0x00000004,

		/// <summary>
		/// Not used remotely.
		/// </summary>
		Masked					= 0x00000008,

		/// <summary>
		/// DVD properties are contained in the device query part.
		/// </summary>
		StyleConvertible		= 0x00000010,

		/// <summary>
		/// Indicates that the disk is shared via server side clustering.
		/// </summary>
		Clustered				= 0x00000020,

		/// <summary>
		/// Device that is read only.
		/// </summary>
		ReadOnly				= 0x00000040,

		/// <summary>
		/// System disk.
		/// </summary>
		SystemDisk				= 0x00000080,

		/// <summary>
		/// The disk contains the boot partition.
		/// </summary>
		BootDisk				= 0x00000100,

		/// <summary>
		/// The disk contains a paging file.
		/// </summary>
		PageFileDisk			= 0x00000200,

		/// <summary>
		/// The disk contains a hibernation file.
		/// </summary>
		HibernationFileDisk		= 0x00000400,

		/// <summary>
		/// Crashdump disk.
		/// </summary>
		CrashDumpDisk			= 0x00000800,

		/// <summary>
		/// The disk contains an ARC path.
		/// </summary>
		HasArcpath				= 0x00001000,

		/// <summary>
		/// Dynamic disk.
		/// </summary>
		Dynamic					= 0x00002000,

		/// <summary>
		/// The disk contains the boot partition (set if device contained a BootFromDisk file).
		/// </summary>
		BootFromDisk			= 0x00004000,


		/// <summary>
		/// Only used by DISKPROP.
		/// </summary>
		CurrentReadOnly			= 0x00008000,
	}
}
