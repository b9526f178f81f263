namespace EvveVex.Executive
{
	/// <summary>
	/// Specifies the global state of the group's instances disk cache.
	/// </summary>
	public enum CacheState
	{
		/// <summary>
		/// The global state is undefined or insufficient data is available.
		/// </summary>
		Unknown = 0,
		
		/// <summary>
		/// The write mode for all instances is write through - data is written to the storage device,
		/// and the application is acknowledged only after the data is successfully written.
		/// </summary>
		WritethruGlobal,
		
		/// <summary>
		/// The write mode for all instances is write back - data is typically written to the cache memory 
		/// and then asynchronously written to the storage device. The application is acknowledged after the
		/// data is written to the cache memory.
		/// </summary>
		WritebackGlobal
	}
}
