using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// Describes an iSCSI endpoint address.
    /// </summary>
    [DataContract]
    public struct NetAddress
    {
        /// <summary>
        /// IPv4/IPv6 address.
        /// Only used when <see cref="AddressType"/> has the value <see cref="NetAddressType.NET_ADDRESS_TYPE_IPV4"/> or <see cref="NetAddressType.NET_ADDRESS_TYPE_IPV6"/>.
        /// </summary>
        [DataMember]
        public IPAddressEx Address;

        /// <summary>
        /// Network address type.
        /// </summary>
        [DataMember]
        public uint AddressType;

        /// <summary>
        /// Domain name.
        /// Only used when <see cref="AddressType"/> has the value <see cref="NetAddressType.NET_ADDRESS_TYPE_DOMAIN"/>.
        /// </summary>
        [DataMember]
        public string DomainName;

        /// <summary>
        /// TCP port for iSCSI service.
        /// </summary>
        [DataMember]
        public ushort TcpPort;
    }

}
