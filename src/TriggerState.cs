/*
 * Serializable trigger records. A base class holds type, time, caption and a manual flag, and
 * three subclasses add log messages, a monitored object with a reported flag, or a virtual disk
 * id. The KnownType attributes let a data contract serializer carry the subclasses wherever
 * TriggerState is declared.
 */
using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    [DataContract]
    [KnownType(typeof(MessageTriggerState))]
    [KnownType(typeof(MonitorTriggerState))]
    [KnownType(typeof(CheckpointTriggerState))]
    public class TriggerState
    {
        [DataMember]
        public TaskTriggerType TriggerType;

        [DataMember]
        public DateTime TriggerTime;

        [DataMember]
        public string Caption;

        [DataMember]
        public bool ManualInvocation;
    }

    [DataContract]
    public class MessageTriggerState : TriggerState
    {
        [DataMember]
        public LogMessage[] LogMessages;
    }

    [DataContract]
    public class MonitorTriggerState : TriggerState
    {
        [DataMember]
        public string MonitoredObjectId;

        [DataMember]
        public bool Reported;
    }

    [DataContract]
    public class CheckpointTriggerState : TriggerState
    {
        [DataMember]
        public string VirtualDiskId;
    }
}
