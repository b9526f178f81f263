namespace EvveVex.Executive
{
	/// <summary>
	/// SMART status of the disk.
	/// </summary>
	public enum DiskSmartStatus
	{
		Healthy = 0,

		PredictFailure = 1,

		Unknown = 2,
	}
}
