namespace EvveVex.Executive
{
    public enum DvaPoolDiskResilveringStatus
    {
        /// <summary>
        /// No disk resilvering for the pool.
        /// </summary>
        None = 0,

        /// <summary>
        /// Disk replacing the pool disk is being resilvered.
        /// </summary>
        ReplacingSource = 1,

        /// <summary>
        /// Pool disk is being resilvered.
        /// </summary>
        ReplacingDestination = 2,

        /// <summary>
        /// Removing pool disk, data is being relocated to other pool disks.
        /// </summary>
        Removing = 3
    }
}
