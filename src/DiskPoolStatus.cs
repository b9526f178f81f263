namespace EvveVex.Executive
{
	/// <summary>
	/// Status of storage pool and its individual disks.
	/// </summary>
	/// <remarks>
	/// Not all modes are applicable to every disk in the pool.
	/// Some states apply only for the entire pool.
	/// </remarks>
	public enum DiskPoolStatus
	{
		/// <summary>
		/// Pool is functional/online.
		/// </summary>
		Running             = 0,

		/// <summary>
		/// Logical unit is being initialized. 
		/// </summary>
		Initializing        = 1,

		/// <summary>
		///	Logical unit has missing data and is unusable.
		/// </summary>		
		MissingDisks        = 4,

		/// <summary>
		/// Logical unit is composed of foreign disks.
		/// </summary>
		Foreign             = 5,

		/// <summary>
		/// Logical unit is being removed. 
		/// </summary>
		Removing            = 6,

		/// <summary>
		/// Logical unit is offline.
		/// </summary>
		Offline             = 7,
		
		/// <summary>
		/// State unknown.
		/// </summary>
		Unknown             = 8,

		/// <summary>
		/// Logical unit is online but it does not have full redundancy because one or more of 
		/// its segments has fewer in-service members than expected.
		/// </summary>
		FailedRedundancy = 9,

		/// <summary>
		/// Pool is suspended and cannot currently accept commands.
		/// </summary>
		Suspended = 10,
	}
}
