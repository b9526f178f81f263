namespace EvveVex.Executive
{
	/// <summary>
	/// Configuration state.
	/// </summary>
	public enum ConfigurationState
	{
		/// <summary>
		/// Configuration is synchronized to other group members.
		/// </summary>
		Synchronized = 0,
		/// <summary>
		/// Configuration has changed and needs resynchronisation.
		/// </summary>
		Unsynchronized = 1,
		/// <summary>
		/// Configuration is up to date and being synchronized to other members.
		/// </summary>
		Synchronizing = 2
	}
}
