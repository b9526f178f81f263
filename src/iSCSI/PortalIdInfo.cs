using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{
    /// <summary>
    /// iSCSI per portal identification information.
    /// </summary>
    [DataContract]
    public struct PortalIdInfo
    {
        /// <summary>
        /// PCI information.
        /// </summary>
        [DataMember]
        public Scsi.PCIInfo PCIInfo;

        /// <summary>
        /// NIC firmware version.
        /// </summary>
        [DataMember]
        public string FirmwareVersion;

        /// <summary>
        /// NIC chipset version.
        /// </summary>
        [DataMember]
        public string ChipsetVersion;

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
        /// NIC vendor.
        /// </summary>
        [DataMember]
        public string VendorName;

        /// <summary>
        /// NIC product.
        /// </summary>
        [DataMember]
        public string ProductName;

        /// <summary>
        /// MAC address.
        /// </summary>
        [DataMember]
        public string PhysicalAddress;

    }

}
