/*
 * Data contract naming a server and a virtual disk by id, with a caption for each.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    [DataContract]
    public class ReplicationEndpoint
    {
        [DataMember]
        public string ServerId;

        [DataMember]
        public string VirtualDiskId;

        [DataMember]
        public string ServerCaption;

        [DataMember]
        public string VirtualDiskCaption;
    }
}
