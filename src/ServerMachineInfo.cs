using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Server machine information
    /// </summary>
    public class ServerMachineInfo
    {
        /// <summary>
        /// Unique ID for the machine
        /// </summary>
        public string Id;

        /// <summary>
        /// The friendly name for the machine
        /// </summary>
        public string Caption;

        /// <summary>
        /// The description of the machine
        /// </summary>
        public string Description;

        /// <summary>
        /// The host name for the machine
        /// </summary>
        public string HostName;

        /// <summary>
        /// The license number
        /// </summary>
        public UInt64 LicenseNumber;

        /// <summary>
        /// If the license has been exceeded
        /// </summary>
        public Boolean LicenseExceeded;

        /// <summary>
        /// If the server is licensed
        /// </summary>
        public bool IsLicensed;

        /// <summary>
        /// The remaining time on the license
        /// </summary>
        public TimeSpan LicenseRemainingTime;

        /// <summary>
        /// The ID of the mapstore
        /// </summary>
        public string SnapshotMapStoreId;

        /// <summary>
        /// The ID of the pool the mapstore resides in
        /// </summary>
        public string SnapshotMapStorePoolId;

        /// <summary>
        /// The original cache size
        /// </summary>
        public DataSize CacheSize;

        /// <summary>
        /// The current cache size
        /// </summary>
        public DataSize CurrentCacheSize;

        /// <summary>
        /// The server's current licensed state
        /// </summary>
        public ServerState State;

        /// <summary>
        /// The server's current support state
        /// </summary>
        public SupportServiceState SupportState;

        /// <summary>
        /// The replication buffer folder
        /// </summary>
        public string ReplicationBufferFolder;

        /// <summary>
        /// The backup store path
        /// </summary>
        public string BackupStoragePath;

        /// <summary>
        /// The license features
        /// </summary>
        public LicenseFeatures License;

        /// <summary>
        /// Determines if the server is a virtual (not physical) machine
        /// </summary>
        public Boolean IsVirtualMachine;
        
        /// <summary>
        /// Determines if the server is a (SPLA licensed) virtual machine in the Azure public cloud 
        /// </summary>
        public Boolean IsAzureVirtualMachine;

        /// <summary>
        /// Determines if the server is a pay as go (PAYGO) instance
        /// </summary>
        public Boolean IsPayGo;

        /// <summary>
        /// The server's storage usage
        /// </summary>
        public StorageUsage StorageUsed;

        /// <summary>
        /// List of IP addresses the server accepts for auto-discovery
        /// </summary>
        public string[] IpAddresses;

        /// <summary>
        /// Unique ALUA group identifier this server is part of (or null). This value must be unique for all servers that form multi-node (HA) mirrored configuration.
        /// </summary>
        public ushort AluaGroupId;

        /// <summary>
        /// Hypervisor host id
        /// </summary>
        public string HypervisorHostId;

        /// <summary>
        /// The ID of the log store
        /// </summary>
        public string LogStoreId;

        /// <summary>
        /// Indicates if the server is out of compliance
        /// </summary>
        public Boolean OutOfCompliance;

        /// <summary>
        /// The next license expiration date
        /// </summary>
        public DateTime NextExpirationDate;

        public string DeduplicationPoolId;

        /// <summary>
        /// The server's current max history log size in GB for Continuous Data Protection
        /// </summary>
        public UInt32 CdpMaxHistoryLogSizeGb;

        /// <summary>
        /// The server's current max history log size in GB for file cleanup (SEQ Logging)
        /// </summary>
        public UInt32 SeqMaxHistoryLogSizeGb;

        /// <summary>
        /// Maintenance mode enabled indicator.
        /// </summary>
        public Boolean MaintenanceModeEnabled;
    }
}
