namespace EvveVex.Executive
{
    /// <summary>
    /// How a replication is initialized.
    /// </summary>
    public enum ReplicationInitType
    {
        Unknown = 0,
        Offline
    }
}
