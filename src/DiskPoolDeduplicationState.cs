namespace EvveVex.Executive
{
	/// <summary>
	/// Digest/de-dupe state
	/// </summary>
	public enum DiskPoolDeduplicationState
	{
		/// <summary>
		/// Digestion/deduplication on this RAID is disabled.
		/// </summary>
		Disabled = 0,

		/// <summary>
		/// Digestion is currently being disabled for this RAID. 
		/// </summary>
		Disabling = 1,
		
		/// <summary>
		/// Digestion is currently being enabled for this RAID. 
		/// </summary>
		Enabling = 2,
		
		/// <summary>
		/// Digestion/deduplication on this RAID is enabled.
		/// </summary>
		Enabled = 3
	}
}
