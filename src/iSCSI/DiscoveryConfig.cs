using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI Discover config.
    /// </summary>
    [DataContract]
    public struct DiscoveryConfig
    {
        /// <summary>
        /// iSNS configuration.
        /// </summary>
        [DataMember]
        public iSNSConfig iSNSConfig;

        /// <summary>
        /// SLP configuration.
        /// </summary>
        [DataMember]
        public SLPConfig SLPConfig;

        /// <summary>
        /// Enable/disable target auto discovery.
        /// </summary>
        [DataMember]
        public Scsi.Mode TargetAutoDiscovery;
    }

}
