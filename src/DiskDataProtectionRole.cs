namespace EvveVex.Executive
{
    /// <summary>
    /// Specifies the role of the disk that is a part of storage pool that uses data protection.
    /// </summary>
    public enum DiskDataProtectionRole
    {
        /// <summary>
        /// Disk is not a part of storage pool that uses data protection.
        /// </summary>
        None = 0,
        /// <summary>
        /// Disk is a base disk in a storage pool that uses data protection.
        /// </summary>
        BaseDisk = 1,
        /// <summary>
        /// Disk is a history log disk in a storage pool that uses data protection.
        /// </summary>
        HistoryLog = 2
    }
}
