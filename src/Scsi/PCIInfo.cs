using System.Runtime.Serialization;

namespace EvveVex.Executive.Scsi
{

    /// <summary>
    /// PCI information for port.
    /// </summary>
    [DataContract]
    public struct PCIInfo
    {
        /// <summary>
        /// Bus number.
        /// </summary>
        [DataMember]
        public uint Bus;

        /// <summary>
        /// Slot number.
        /// </summary>
        [DataMember]
        public uint Slot;

        /// <summary>
        /// Function number.
        /// </summary>
        [DataMember]
        public uint Function;

        /// <summary>
        /// Vendor ID.
        /// </summary>
        [DataMember]
        public ushort VendorId;

        /// <summary>
        /// Device ID.
        /// </summary>
        [DataMember]
        public ushort DeviceId;

        /// <summary>
        /// Subvendor ID.
        /// </summary>
        [DataMember]
        public ushort SubVendorId;

        /// <summary>
        /// Interrupt level.
        /// </summary>
        [DataMember]
        public uint InterruptLevel;
    }

}
