using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies various privileges applicable to storage pool administration.
	/// </summary>
	[Flags]
	public enum DiskPoolPrivileges : ulong
	{
		/// <summary>
		/// No privileges.
		/// </summary>
		None              = 0,

		/// <summary>
		/// Privilege to configure storage pool.
		/// </summary>
		ConfigurePool	  = 1UL<<0,
		
		/// <summary>
		/// Privilege to add physical disks to storage pool.
		/// </summary>
		AddPhysicalDisk   = 1UL<<1,

		/// <summary>
		/// Privilege to remove physical disk from storage pool.
		/// </summary>
		RemovePhysicalDisk= 1UL<<2,
		
		/// <summary>
		/// Privilege to create storage pool.
		/// </summary>
		CreatePool        = 1UL<<3,

		/// <summary>
		/// Privilege to delete storage pool.
		/// </summary>
		DeletePool        = 1UL<<4,

		/// <summary>
		/// Privilege to import or export storage pool.
		/// </summary>
		ImportPool        = 1UL<<5,

		/// <summary>
		/// All privileges flag.
		/// </summary>
		All               = CreatePool | DeletePool | ConfigurePool | AddPhysicalDisk | RemovePhysicalDisk | ImportPool,
	}
}
