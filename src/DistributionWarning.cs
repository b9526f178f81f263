using System;

namespace EvveVex.Executive
{
	/// <summary>
	/// Provides information about potential data loss conditions that can occur as a
	/// result of virtual disk type change.
	/// </summary>
	[Flags]
	public enum DistributionWarning
	{
		/// <summary>
		/// There are no issues.
		/// </summary>
		None = 0,

		/// <summary>
		/// The source virtual disk does not provide any fault-tolerance - data will be lost if the storage server fails.
		/// </summary>
		IsNonMirrored = 1,

		/// <summary>
		/// The source virtual disk is being used as the source for a snapshot.
		/// </summary>
		IsSnapshotSource =2,

		/// <summary>
		/// The source virtual disk is being used as the source for a rollback.
		/// </summary>
		IsRollbackSource =4,

		/// <summary>
		/// The destination virtual disk is being used by a snapshot - current data will be lost.
		/// </summary>
		IsSnapshotDestination =8,

		/// <summary>
		/// The destination virtual disk is being used by a rollback - current data will be lost.
		/// </summary>
		IsRollbackDestination =16,

		/// <summary>
		/// Source virtual disk is protected - data will be lost if unprotected virtual disk is used later on.
		/// </summary>
		IsDataProtected = 32,

		/// <summary>
		/// Source virtual disk is sequential.
		/// </summary>
		IsSequentialStorageEnabled = 64,

		/// <summary>
		/// Source virtual disk is not shared between the servers in the group.
		/// </summary>
		IsNotShared = 128,

		/// <summary>
		/// One or more servers in the server group are invalid, unavailable, or disabled.
		/// </summary>
		ServerNotValid = 256,
        
		/// <summary>
		/// Virtual disk is used for asynchronous replication.
		/// </summary>
		IsReplication = 512,
        
		/// <summary>
		/// Candidate set includes a loopback disk. Loopback disks are used to internally simulate remote servers.
		/// Moving the virtual disk to a loopback disk will cause severe data loss.
		/// </summary>
		IsLoopBackDisk = 1024,

		/// <summary>
		/// Local disk is not ready to serve.
		/// </summary>
		IsLocalDiskNotReady = 2048,

		/// <summary>
		/// Local disk is pass through disk.
		/// </summary>
		IsPassThroughDisk = 4096,

		/// <summary>
		/// Virtual disk is VVol or PE and cannot change type.
		/// </summary>
		IsVvolOrPe = 8192,

		/// <summary>
		/// Disk does not use write through mode.
		/// </summary>
		IsNotWriteThroughEnabled = 16384,

		/// <summary>
		/// Source VD is not eligible to promote.
		/// </summary>
		IsNotEligibleToPromote = 32768,

		/// <summary>
		/// Set includes inactive server.
		/// </summary>
		IsInactiveServer = 65536,

		/// <summary>
		/// The physical disk mirror connection between source and destination nodes is down.
		/// </summary>
		IsMirrorDown = 1 << 17, // EvveVex.Executive.DistributionWarning.IsMirrorDown

		/// <summary>
		/// Shared linear virtual is served.
		/// </summary>
		SharedLinearIsServed = 1 << 18, // EvveVex.Executive.DistributionWarning.SharedLinearIsServed
	}
}
