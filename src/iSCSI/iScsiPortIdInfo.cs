using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{
    /// <summary>
    /// iSCSI port identification information.
    /// </summary>
    [DataContract]
    public struct iScsiPortIdInfo
    {
        /// <summary>
        /// Driver vendor.
        /// </summary>
        [DataMember]
        public string DriverVendor;

        /// <summary>
        /// Driver name.
        /// </summary>
        [DataMember]
        public string DriverName;

        /// <summary>
        /// Driver version.
        /// </summary>
        [DataMember]
        public string DriverVersion;

        /// <summary>
        /// Flags whether driver is a software iSCSI HBA emulator.
        /// </summary>
        [DataMember]
        public bool IsSoftiSCSI;

        /// <summary>
        /// Adapter type.
        /// </summary>
        [DataMember]
        public string AdapterType;

        /// <summary>
        /// HBA NIC product.
        /// </summary>
        [DataMember]
        public string HbaNicProduct;

        /// <summary>
        /// HBA NIC vendor.
        /// </summary>
        [DataMember]
        public string HbaNicVendor;

        /// <summary>
        /// Name assigned to iSCSI connection(s).
        /// </summary>
        [DataMember]
        public string ConnectionName;

        /// <summary>
        /// Adapter port portal identification information.
        /// </summary>
        [DataMember]
        public PortalIdInfo[] Portals;

    }
}
