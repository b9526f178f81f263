namespace EvveVex.Executive
{
    /// <summary>
    /// The role of a logical disk (storage source) in a virtual disk.
    /// </summary>
    public enum LogicalDiskRole
    {
        First,
        Second,
        Backup,
        Unknown
    }
}
