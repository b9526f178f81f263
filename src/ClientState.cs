namespace EvveVex.Executive
{
	/// <summary>
	/// EvveVex client connectivity state
	/// </summary>
	public enum ClientState
	{
		/// <summary>
		/// state not specified
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// no front end port connection
		/// </summary>
		NoPortConnection,

		/// <summary>
		/// client is connected to a port
		/// </summary>
		PortsConnected
	}
}
