using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// Server version information.
    /// </summary>
    [DataContract]
    public class VersionData
    {
        /// <summary>
        /// The contract version the server supports.
        /// </summary>
        [DataMember]
        public ContractVersionData ContractVersion { get; set; }
    }
}
