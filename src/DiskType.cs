/*
 * Classifies a disk by kind, each kind pinned to an explicit integer value.
 */
namespace EvveVex.Executive
{
	/// <summary>
	/// Disk type.
	/// </summary>
	public enum DiskType
	{
		Basic = 0,

		Dynamic = 1,

		Uninitialized = 3,

		Pool = 4,

		PassThrough = 5,

		MirrorDisk = 6,

		Unknown = 7
	}
}
