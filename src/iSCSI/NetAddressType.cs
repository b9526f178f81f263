namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI network address type.
    /// </summary>
    public enum NetAddressType : int
    {
        /// <summary>
        /// IPv4 address.
        /// </summary>
        NET_ADDRESS_TYPE_IPV4 = 1,

        /// <summary>
        /// IPv6 address.
        /// </summary>
        NET_ADDRESS_TYPE_IPV6 = 2,

        /// <summary>
        /// Domain name.
        /// </summary>
        NET_ADDRESS_TYPE_DOMAIN = 3,
    }

}
