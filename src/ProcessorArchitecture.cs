namespace EvveVex.Executive
{
    /// <summary>
    /// The architecture of a server's processor.
    /// </summary>
    public enum ProcessorArchitecture
    {
        Unknown = 0
    }
}
