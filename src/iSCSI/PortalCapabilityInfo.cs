using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI per portal capability information.
    /// </summary>
    [DataContract]
    public struct PortalCapabilityInfo
    {
        /// <summary>
        /// Supports CRC64 data digest.
        /// </summary>
        [DataMember]
        public bool DataDigestSupported;

        /// <summary>
        /// Supports DHCP.
        /// </summary>
        [DataMember]
        public bool DhcpSupported;

        /// <summary>
        /// Supports CRC64 header digest.
        /// </summary>
        [DataMember]
        public bool HeaderDigestSupported;

        /// <summary>
        /// Maximum link speed in Mbit/s.
        /// </summary>
        [DataMember]
        public uint MaxLinkSpeed;

        /// <summary>
        /// Maximum transmission unit in bytes.
        /// </summary>
        [DataMember]
        public uint Mtu;
    }

}
