namespace EvveVex.Executive
{
	/// <summary>
	/// Priority used to determine how much resource should be allocated to
	/// an Asynchronous Replication operation
	/// </summary>
	public enum AsyncReplicationPriority
	{
		/// <summary>
		/// Low priority operation
		/// </summary>
		Low = 0,

		/// <summary>
		/// Normal priority operation
		/// </summary>
		Regular = 1,

		/// <summary>
		/// High priority operation
		/// </summary>
		High = 2,

		/// <summary>
		/// Critical operation
		/// </summary>
		Critical = 3
	}
}
