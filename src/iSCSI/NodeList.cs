using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI node list.
    /// </summary>
    [DataContract]
    public struct NodeList
    {
        /// <summary>
        /// Array of iSCSI nodes.
        /// </summary>
        [DataMember]
        public Node[] iSCSINodes;
    }

}
