namespace EvveVex.Executive
{
    /// <summary>
    /// A server's licensed state.
    /// </summary>
    public enum ServerState
    {
        Unknown = 0
    }
}
