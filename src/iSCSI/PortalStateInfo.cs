using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI per port state information.
    /// </summary>
    [DataContract]
    public struct PortalStateInfo
    {
        /// <summary>
        /// Portal IP address.
        /// </summary>
        [DataMember]
        public IPAddressEx Address;

        /// <summary>
        /// Portal speed in Mbit/s.
        /// </summary>
        [DataMember]
        public uint PortalSpeed;

        /// <summary>
        /// Portal state.
        /// </summary>
        [DataMember]
        public PortalState State;

    }

}
