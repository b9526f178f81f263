namespace EvveVex.Executive
{
    /// <summary>
    /// The status of a replication's data transfer.
    /// </summary>
    public enum ReplicationTransferStatus
    {
        Unknown = 0,
        Enabled,
        CommunicationFailed,
        DestageFailed
    }
}
