using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSNS configuration.
    /// </summary>
    [DataContract]
    public struct iSNSConfig
    {
        /// <summary>
        /// iSNS server network address.
        /// </summary>
        [DataMember]
        public NetAddress iSNSServerAddress;

        /// <summary>
        /// iSNS discovery service mode. 
        /// </summary>
        [DataMember]
        public Scsi.Mode Mode;
    }

}
