namespace EvveVex.Executive
{
    /// <summary>
    /// The state of a replication.
    /// </summary>
    public enum ReplicationState
    {
        Undefined = 0,
        Active,
        Standby,
        Initializing,
        InInitialization,
        Deactivating,
        Deleting
    }
}
