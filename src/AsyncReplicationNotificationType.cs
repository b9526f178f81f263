namespace EvveVex.Executive
{
	/// <summary>
	/// Types of asynchronous replication notifications.
	/// </summary>
	public enum AsyncReplicationNotificationType
	{
		/// <summary>
		/// ASR has been activated on this server.
		/// </summary>
		ActivationStarted,

		/// <summary>
		/// Async Replication log folder has not been set, so ASR cannot be activated. 
		/// Please use the Options dialog to assign a log folder for Async Replication.
		/// </summary>
		NoReplicationFolderSet,

		/// <summary>
		/// Activation failed.
		/// </summary>
		ActivationFailed,

		/// <summary>
		/// ASR has been disabled. All logs for this server will be deleted.
		/// </summary>
		DeletionStarted,

		/// <summary>
		/// Asynchronous Replication is no longer active on this server.
		/// </summary>
		DeletionFailed,

		/// <summary>
		/// Replication is one way between this server and another server. 
		/// ASR depends on a pair of licenses for full bi-directional replication, 
		/// please contact customer service to ensure you have sufficient licenses.
		/// </summary>
		OneWayReplication,

		/// <summary>
		/// ASR is currently initializing, please allow up to two minutes for full initialization and the restoration of logs. 
		/// If ASR is not fully initialized in two minutes, check that ASR is still enabled.
		/// </summary>
		CoreInitializationStarted,

		/// <summary>
		/// ASR has completed initialization and is now ready to function. 
		/// </summary>
		CoreInitializationCompleted,

		/// <summary>
		/// ASR is set up to operate in test mode or with no replication.
		/// </summary>
		ReplicationInTestMode
	}
}
