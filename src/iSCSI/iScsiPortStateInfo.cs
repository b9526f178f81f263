using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI port state and alert information.
    /// </summary>
    [DataContract]
    public struct iScsiPortStateInfo
    {
        /// <summary>
        /// Flags whether port is active or in passive mode.
        /// </summary>
        [DataMember]
        public bool Active;

        /// <summary>
        /// Helper member to retrieve serialized port name for instance path construction.
        /// </summary>
        [DataMember]
        public string InstanceName;

        /// <summary>
        /// Port portal state information.
        /// </summary>
        [DataMember]
        public PortalStateInfo[] PortalsState;

    }

}
