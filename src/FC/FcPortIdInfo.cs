using System.Runtime.Serialization;

namespace EvveVex.Executive.FC
{

    /// <summary>
    /// Fibre channel port identification information.
    /// </summary>
    [DataContract]
    public struct FcPortIdInfo
    {

        /// <summary>
        /// PCI information for port.
        /// </summary>
        [DataMember]
        public Scsi.PCIInfo PCIInfo;

        /// <summary>
        /// Driver name.
        /// </summary>
        [DataMember]
        public string DriverName;

        /// <summary>
        /// Driver revision number.
        /// </summary>
        [DataMember]
        public string DriverVersion;

        /// <summary>
        /// Retrieves the HBA vendor name.
        /// </summary>
        [DataMember]
        public string HBAVendorName;

        /// <summary>
        /// Retrieves the HBA product name.
        /// </summary>
        [DataMember]
        public string HBAProductName;

        /// <summary>
        /// HBA firmware revision number.
        /// </summary>
        [DataMember]
        public string FirmwareVersion;

        /// <summary>
        /// HBA chipset revision number.
        /// </summary>
        [DataMember]
        public string ChipsetVersion;

        /// <summary>
        /// Original port name assigned to port.
        /// </summary>
        [DataMember]
        public WWN OriginalPortName;

        /// <summary>
        /// Original node name assigned to port.
        /// </summary>
        [DataMember]
        public WWN OriginalNodeName;

    }

}
