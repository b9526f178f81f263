namespace EvveVex.Executive
{
	/// <summary>
	/// Describes the connection state of the EvveVex Data Store service.
	/// </summary>
	public enum DataStoreServiceState
	{
		/// <summary>
		/// Connection is closed.
		/// </summary>
		/// <remarks>
		/// The Associated service object (e.g. EndpointDbState) will not report any data when
		/// the connection is closed.
		/// </remarks>
		Disconnected,
		/// <summary>
		/// Connection is open.
		/// </summary>
		Connected,
		/// <summary>
		/// Connection is being established.
		/// </summary>
		Connecting
	}
}
