namespace EvveVex.Executive
{
    /// <summary>
    /// The priority of a mirror's recovery.
    /// </summary>
    public enum MirrorRecoveryPriority
    {
        Regular = 0
    }
}
