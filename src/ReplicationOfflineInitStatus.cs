namespace EvveVex.Executive
{
    /// <summary>
    /// The progress of a replication's offline initialization.
    /// </summary>
    public enum ReplicationOfflineInitStatus
    {
        NoOfflineInit = 0,
        WaitToStartOfflineInit,
        WaitToTransportOfflineBuffer,
        DestagingToOfflineBuffer,
        DestagingFromOfflineBuffer
    }
}
