namespace EvveVex.Executive
{
	/// <summary>
	/// Alias types
	/// </summary>
	public enum AliasType
	{
		/// <summary>
		/// Client alias type.
		/// </summary>
		Client = 0,

		/// <summary>
		/// Host group alias.
		/// </summary>
		HostGroup = 1,

		/// <summary>
		/// Virtual disk group alias.
		/// </summary>
		VirtualDiskGroup = 2,

		/// <summary>
		/// Virtual disk alias type.
		/// </summary>
		VirtualDisk = 3,

		/// <summary>
		/// Rollback alias type.
		/// </summary>
		Rollback = 4,

		/// <summary>
		/// Rollback group alias type.
		/// </summary>
		RollbackGroup = 5,

		/// <summary>
		/// Snapshot alias type.
		/// </summary>
		Snapshot = 6,

		/// <summary>
		/// Snapshot group alias type.
		/// </summary>
		SnapshotGroup = 7,

		/// <summary>
		/// Witness alias type.
		/// </summary>
		Witness = 8
	}
}
