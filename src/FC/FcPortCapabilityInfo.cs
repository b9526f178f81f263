using System.Runtime.Serialization;

namespace EvveVex.Executive.FC
{

    /// <summary>
    /// FC port capability information.
    /// </summary>
    [DataContract]
    public struct FcPortCapabilityInfo
    {

        /// <summary>
        /// Minimum value for maximum concurrent SCSI I/O commands.
        /// </summary>
        public const uint MINIMUM_MAX_ACTIVE_COMMANDS = 2;

        /// <summary>
        /// Requires physical addresses.
        /// </summary>
        [DataMember]
        public bool NeedPhysAddresses;

        /// <summary>
        /// Supports soft WWN names.
        /// </summary>
        [DataMember]
        public bool SoftWWNames;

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
        /// Maximum scatter-gather list segments supported.
        /// </summary>
        [DataMember]
        public uint MaxSGSegments;

        /// <summary>
        /// Maximum transfer size supported, in bytes.
        /// </summary>
        [DataMember]
        public uint MaxTransferSize;

        /// <summary>
        /// Supported FC topologies.
        /// </summary>
        [DataMember]
        public ConnectionMode[] SupportedConnections;

        /// <summary>
        /// Supported FC data rates.
        /// </summary>
        [DataMember]
        public DataRateMode[] SupportedDataRates;

        /// <summary>
        /// Supported SCSI modes.
        /// </summary>
        [DataMember]
        public Scsi.ScsiMode[] SupportedScsiModes;

        /// <summary>
        /// Additional capability information.
        /// </summary>
        [DataMember]
        public FcPortExtraCapability ExtraCapability;

    }

}
