using System.Runtime.Serialization;
using EvveVex.Executive.Scsi;

namespace EvveVex.Executive.FC
{
    /// <summary>
    /// Represents a FC or SAS port descriptor
    /// </summary>
    [DataContract]
    public class PortDescriptor
    {
        public const uint EXT_MAX_LOOP_ID = 1023;
        public const uint INVALID_LOOP_ID = uint.MaxValue;
        public const uint MIN_LOOP_ID = 0;
        public const uint MAX_LOOP_ID = 126; // loop arbitrated
        public const uint MIN_REMOTE_LOOP_ID = 129;
        public const uint MAX_REMOTE_LOOP_ID = 1023; // if 129 used, port is FL, remote
        public const uint MIN_PORT_ID = 0;
        public const uint MAX_PORT_ID = 16777215; // NULL_PORT_ID0xFF FFFF

        /// <summary>
        /// WWPN (or port name)
        /// </summary>
        [DataMember]
        public WWN PortName;

        /// <summary>
        /// WWNN (or node name)
        /// </summary>
        [DataMember]
        public WWN NodeName;

        /// <summary>
        /// FC port ID
        /// </summary>
        [DataMember]
        public uint PortId;

        /// <summary>
        /// Indicates whether the port has been registered in SNS
        /// </summary>
        [DataMember]
        public bool InSNS;

        /// <summary>
        /// Loop ID/AL_PA selection mode
        /// </summary>
        [DataMember]
        public ScsiMode ScsiMode;

        /// <summary>
        /// Symbolic WWPN
        /// </summary>
        [DataMember]
        public string SymPortName;

        /// <summary>
        /// Symbolic WWNN
        /// </summary>
        [DataMember]
        public string SymNodeName;

        /// <summary>
        /// WWPN of the switch port to which the port is attached
        /// </summary>
        [DataMember]
        public WWN FabricPortName;

        /// <summary>
        /// FC port type
        /// </summary>
        [DataMember]
        public PortType PortType;

        /// <summary>
        /// FC class of service (if any)
        /// </summary>
        [DataMember]
        public ClassOfService ClassOfService;

        /// <summary>
        /// FC-4 types (if any)
        /// </summary>
        [DataMember]
        public byte[] FC4Types;

        /// <summary>
        /// Physical location
        /// </summary>
        [DataMember]
        public PortLocation Location;
        
        /// <summary>
        /// loop ID or NL loop ID or 0xFFFFFFFF is invalid
        /// </summary>
        [DataMember]
        public uint LoopId;

        /// <summary>
        /// AL_PA if in ARBITRATED_LOOP_TOPOLOGY 
        /// </summary>
        [DataMember]
        public uint HardAddress;

        /// <summary>
        /// SCSI port ID
        /// </summary>
        [DataMember]
        public uint ScsiId;

        /// <summary>
        /// Indicates whether the port is logged in
        /// </summary>
        [DataMember]
        public bool LoggedIn;

        /// <summary>
        /// Indicates whether the port is lost
        /// </summary>
        [DataMember]
        public bool Lost;
    }
}
