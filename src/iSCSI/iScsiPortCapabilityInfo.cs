using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI port capability information.
    /// </summary>
    [DataContract]
    public struct iScsiPortCapabilityInfo
    {
        /// <summary>
        /// Maximum concurrent SCSI I/O commands (initiator role) supported.
        /// </summary>
        [DataMember]
        public uint MaxActiveICommands;

        /// <summary>
        /// Maximum concurrent SCSI I/O commands (target role) supported.
        /// </summary>
        [DataMember]
        public uint MaxActiveTCommands;

        /// <summary>
        /// Portal capability information.
        /// </summary>
        [DataMember]
        public PortalCapabilityInfo[] PortalCapabilityInfo;
        
        /// <summary>
        /// Supports soft iSCSI names.
        /// </summary>
        [DataMember]
        public bool SoftNodeName;
        /// <summary>
        /// Supported SCSI modes.
        /// </summary>
        [DataMember]
        public Scsi.ScsiMode[] SupportedScsiModes;
    }

}
