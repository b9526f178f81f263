namespace EvveVex.Executive
{
	/// <summary>
	/// Status of data
	/// </summary>
	public enum DataStatus
	{
		/// <summary>
		/// Refers to data, which information has already been updated.
		/// </summary>
		UpToDate,

		/// <summary>
		/// Refers to data, which information may not be current.
		/// </summary>
		NotUpToDate,

		/// <summary>
		/// Information currently not defined for the given item.
		/// </summary>
		Undefined,

		/// <summary>
		/// Expired data
		/// </summary>
		Unknown
	}
}
