using System.Net;
using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{
    /// <summary>
    /// An IPv4 or IPv6 address as a data contract.
    /// </summary>
    [DataContract]
    public class IPAddressEx
    {
        /// <summary>
        /// The address bytes in network order: 4 for IPv4, 16 for IPv6.
        /// </summary>
        [DataMember]
        public byte[] AddressBytes;

        public IPAddressEx(IPAddress address)
        {
            AddressBytes = address.GetAddressBytes();
        }

        public IPAddress ToIPAddress()
        {
            return new IPAddress(AddressBytes);
        }

        public override string ToString()
        {
            return ToIPAddress().ToString();
        }
    }
}
