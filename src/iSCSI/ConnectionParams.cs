using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{
    /// <summary>
    /// Describes iSCSI connection parameters.
    /// </summary>
    [DataContract]
    public struct ConnectionParams
    {
        /// <summary>
        /// Maximum data PDU payload segment size in bytes.
        /// </summary>
        [DataMember]
        public uint MaxRcvDataSegLen;

        /// <summary>
        /// Use hardware data digests (CRC32).
        /// </summary>
        [DataMember]
        public Scsi.Mode DataDigestMode;

        /// <summary>
        /// Use hardware header digests (CRC32).
        /// </summary>
        [DataMember]
        public Scsi.Mode HeaderDigestMode;
    }

}
