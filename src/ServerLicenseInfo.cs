using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Represents a server machine's license information
    /// </summary>
    public class ServerLicenseInfo
    {
        /// <summary>
        /// The number of maximum servers that can be in the system
        /// </summary>
        public int MaxServers;

        /// <summary>
        /// Website Replication Entitlement is labeled as Automatic Async Replication
        /// </summary>
        public LicenseSettingState AutoAsyncReplication;

        public int MaxPartnerGroups;

        public LicenseSettingState FiberChannel;

        public LicenseSettingState ThinProvisioning;

        /// <summary>
        /// Website Snapshot Entitlement
        /// </summary>
        public LicenseSettingState Snapshot;

        public LicenseSettingState iSCSI;

        public LicenseSettingState BulkEnabled;

        /// <summary>
        /// The storage capacity, including Standard, Bulk, and Flash
        /// </summary>
        public DataSize StorageCapacity;

        public DataSize LicensedBulkStorage;

        /// <summary>
        /// The maximum retention time
        /// </summary>
        public TimeSpan RetentionTime;

		/// <summary>
		/// The overall license expiration date
		/// </summary>
		public DateTime ExpirationDate;
    }
}
