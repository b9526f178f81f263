using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// Describes an iSCSI initiator to target connection.
    /// </summary>
    [DataContract]
    public struct ConnectionDescriptor
    {
        /// <summary>
        /// Initiator IPv4/IPv6 address.
        /// </summary>
        [DataMember]
        public IPAddressEx InitiatorIpAddress;

        /// <summary>
        /// Target IPv4/IPv6 address.
        /// </summary>
        [DataMember]
        public IPAddressEx TargetIpAddress;

        /// <summary>
        /// Initiator TCP port.
        /// </summary>
        [DataMember]
        public uint InitiatorTcpPort;

        /// <summary>
        /// Target TCP port.
        /// </summary>
        [DataMember]
        public uint TargetTcpPort;

        /// <summary>
        /// iSCSI connection identifier.
        /// </summary>
        [DataMember]
        public uint CID;

        /// <summary>
        /// Connection parameters.
        /// </summary>
        [DataMember]
        public ConnectionParams ConnectionParams;
    }

}
