/*
 * Data contract message carrying a sender replication id, a notification type and a byte array of
 * marker data.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    [DataContract]
    public class AsyncReplicationNotification
    {
        [DataMember]
        public string SenderReplicationId;
        [DataMember]
        public AsyncReplicationNotificationType NotificationType;
        [DataMember]
        public byte[] MarkerData;
    }
}
