using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI security access token.
    /// </summary>
    [DataContract]
    public struct AccessToken
    {

        /// <summary>
        /// Username for initiator.
        /// </summary>
        [DataMember]
        public string InitiatorUsername;

        /// <summary>
        /// Password for initiator.
        /// </summary>
        [DataMember]
        public string InitiatorPassword;

        /// <summary>
        /// Mutual authentication.
        /// </summary>
        [DataMember]
        public bool MutualAuthentication;

        /// <summary>
        /// Username for target.
        /// </summary>
        [DataMember]
        public string TargetUsername;

        /// <summary>
        /// Node name.
        /// </summary>
        [DataMember]
        public string InitiatorNodeName;

        /// <summary>
        /// Password for target.
        /// </summary>
        [DataMember]
        public string TargetPassword;

    }

}
