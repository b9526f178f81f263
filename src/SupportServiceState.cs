namespace EvveVex.Executive
{
    /// <summary>
    /// A server's support state.
    /// </summary>
    public enum SupportServiceState
    {
        Unknown = 0
    }
}
