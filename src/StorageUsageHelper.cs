namespace EvveVex.Executive
{
    /// <summary>
    /// Helpers for <see cref="StorageUsage"/> structures.
    /// </summary>
    public static class StorageUsageHelper
    {
        /// <summary>
        /// Sums storage of the usage.
        /// </summary>
        /// <param name="usage">Storage usage instance.</param>
        /// <returns>The combined total of <see cref="StorageUsage.ForeignStorage"/> and <see cref="StorageUsage.EvveVexStorage"/>.</returns>
        public static DataSize Total(this StorageUsage usage)
        {
            return usage.ForeignStorage + usage.EvveVexStorage;
        }
        /// <summary>
        /// Increments the usage by the value.
        /// </summary>
        /// <param name="usage">Storage usage instance.</param>
        /// <param name="add">Increment value.</param>
        /// <returns>Incremented usage value.</returns>
        public static StorageUsage Join(this StorageUsage usage, StorageUsage add)
        {
            usage.ForeignStorage += add.ForeignStorage;
            usage.EvveVexStorage += add.EvveVexStorage;
            usage.ForeignBulkStorage += add.ForeignBulkStorage;
            usage.EvveVexBulkStorage += add.EvveVexBulkStorage;
            return usage;
        }
        /// <summary>
        /// Indicates whether any usage values are non-zero.
        /// </summary>
        /// <param name="usage">Storage usage instance.</param>
        /// <returns>True when any of the usage values are non-zero, otherwise false.</returns>
        public static bool Any(this StorageUsage usage)
        {
            return usage.ForeignStorage != DataSize.Zero
                || usage.EvveVexStorage != DataSize.Zero
                || usage.ForeignBulkStorage != DataSize.Zero
                || usage.EvveVexBulkStorage != DataSize.Zero;
        }
    }

}
