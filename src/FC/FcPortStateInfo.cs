using System.ComponentModel;
using System.Runtime;
using System.Runtime.Serialization;

namespace EvveVex.Executive.FC
{

    /// <summary>
    /// FC port state and alert information.
    /// </summary>
    [DataContract]
    public struct FcPortStateInfo
    {

        /// <summary>
        /// Flags whether port is active or in passive mode.
        /// </summary>
        [DataMember]
        public bool Active;

        /// <summary>
        /// Connection type.
        /// </summary>
        [DataMember]
        [DefaultValue(PortConnectionType.Unknown)]
        public PortConnectionType Connection;

        /// <summary>
        /// Data rate.
        /// </summary>
        [DataMember]
        [DefaultValue(PortDataRate.Unknown)]
        public PortDataRate DataRate;

        /// <summary>
        /// Loop identifier for port.
        /// </summary>
        [DataMember]
        public uint LoopId;

        /// <summary>
        /// Port identifier assigned by adapter.
        /// </summary>
        [DataMember]
        public uint PortId;

        /// <summary>
        /// Current state of port.
        /// </summary>
        [DataMember]
        public PortState State;

        /// <summary>
        /// Link error counters.
        /// </summary>
        [DataMember]
        public LinkErrors LinkErrors;

    }

}
