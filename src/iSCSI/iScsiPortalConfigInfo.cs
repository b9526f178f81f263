using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{
    /// <summary>
    /// Configuration of an iSCSI portal.
    /// </summary>
    [DataContract]
    public struct iScsiPortalConfigInfo
    {
        /// <summary>
        /// Portal IP address.
        /// </summary>
        [DataMember]
        public IPAddressEx Address;

        /// <summary>
        /// Connection parameters.
        /// </summary>
        [DataMember]
        public ConnectionParams ConnParams;

        /// <summary>
        /// Portal default gateway IP address.
        /// </summary>
        [DataMember]
        public IPAddressEx DefaultGateway;

        /// <summary>
        /// Whether portal uses a DHCP assigned address.
        /// </summary>
        [DataMember]
        public Scsi.Mode DhcpMode;

        /// <summary>
        /// Portal DNS server address.
        /// </summary>
        [DataMember]
        public IPAddressEx Dns;

        /// <summary>
        /// Portal MTU in bytes.
        /// </summary>
        [DataMember]
        public uint Mtu;

        /// <summary>
        /// Portal address subnet mask.
        /// </summary>
        [DataMember]
        public IPAddressEx SubnetMask;

        /// <summary>
        /// Portal TCP port.
        /// </summary>
        [DataMember]
        public ushort TcpPort;
    }

}
