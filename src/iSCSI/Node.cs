using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// Describes an iSCSI node.
    /// </summary>
    [DataContract]
    public struct Node
    {
        /// <summary>
        /// iSCSI alias.
        /// </summary>
        [DataMember]
        public string Alias;

        /// <summary>
        /// Name of machine hosting this node.
        /// </summary>
        [DataMember]
        public string MachineName;

        /// <summary>
        /// Node name.
        /// </summary>
        [DataMember]
        public string Name;

        /// <summary>
        /// Number of portal groups used by iSCSI node.
        /// </summary>
        [DataMember]
        public uint PGCnt;

        /// <summary>
        /// Flags whether node is registered with discovery services.
        /// </summary>
        [DataMember]
        public bool Registered;

        /// <summary>
        /// Node SCSI mode.
        /// </summary>
        [DataMember]
        public Scsi.ScsiMode ScsiMode;

        /// <summary>
        /// Access token.
        /// </summary>
        [DataMember]
        public AccessToken AccessToken;
    }

}
