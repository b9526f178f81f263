using System.Resources;

namespace EvveVex.Executive
{
    /// <summary>
    /// Replication status texts.
    /// </summary>
    public static class Localization
    {
        private static ResourceManager sResourceManager;

        public static ResourceManager ResourceManager =>
            sResourceManager ??= new ResourceManager("EvveVex.Executive.Localization", typeof(Localization).Assembly);

        public static string Replication_ChangingBufferFolder => ResourceManager.GetString("Replication_ChangingBufferFolder");

        public static string Replication_ConsistencyCheckSuffix => ResourceManager.GetString("Replication_ConsistencyCheckSuffix");

        public static string Replication_InitializationSuffix => ResourceManager.GetString("Replication_InitializationSuffix");

        public static string Replication_DescriptionPattern => ResourceManager.GetString("Replication_DescriptionPattern");

        public static string Replication_OfflineInitializationInProgress => ResourceManager.GetString("Replication_OfflineInitializationInProgress");

        public static string Replication_PercentageCompleted => ResourceManager.GetString("Replication_PercentageCompleted");

        public static string Replication_TimeDifferenceFormatString => ResourceManager.GetString("Replication_TimeDifferenceFormatString");

        public static string ReplicationShortString_CommunicationFailed => ResourceManager.GetString("ReplicationShortString_CommunicationFailed");

        public static string ReplicationShortString_DestageFailed => ResourceManager.GetString("ReplicationShortString_DestageFailed");

        public static string ReplicationShortString_Failure => ResourceManager.GetString("ReplicationShortString_Failure");

        public static string ReplicationShortString_FolderNotSet => ResourceManager.GetString("ReplicationShortString_FolderNotSet");

        public static string ReplicationShortString_InitPending => ResourceManager.GetString("ReplicationShortString_InitPending");

        public static string ReplicationShortString_Initializing => ResourceManager.GetString("ReplicationShortString_Initializing");

        public static string ReplicationShortString_Reconfiguring => ResourceManager.GetString("ReplicationShortString_Reconfiguring");
    }
}
