namespace EvveVex.Executive
{
    /// <summary>
    /// The status of a replication's back end.
    /// </summary>
    public enum ReplicationBackendStatus
    {
        Unknown = 0,
        Normal,
        Reconfigured,
        NA
    }
}
