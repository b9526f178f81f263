namespace EvveVex.Executive
{
    /// <summary>
    /// A replication failure.
    /// </summary>
    public enum ReplicationFailure
    {
        NoFailure = 0,
        BufferFolderNotSet
    }
}
