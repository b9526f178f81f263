namespace EvveVex.Executive
{
    /// <summary>
    /// A replication initialization failure.
    /// </summary>
    public enum ReplicationInitializationFailure
    {
        NoFailure = 0
    }
}
