using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{
    /// <summary>
    /// SLP configuration,
    /// </summary>
    [DataContract]
    public struct SLPConfig
    {
        /// <summary>
        /// SLP (service location protocol) server agent mode.
        /// </summary>
        [DataMember]
        public Scsi.Mode ServerAgentMode;

        /// <summary>
        /// SLP user agent mode.
        /// </summary>
        [DataMember]
        public Scsi.Mode UserAgentMode;

    }

}
