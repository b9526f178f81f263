using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{

    /// <summary>
    /// Server log message.
    /// </summary>
    [DataContract]
    public class LogMessage
    {
        /// <summary>
        /// Unique log message identifier.
        /// </summary>
        [DataMember]
        public LogMessageId Id;

        /// <summary>
        /// Time the message is logged.
        /// </summary>
        [DataMember]
        public DateTime TimeStamp;

        /// <summary>
        /// Server machine name.
        /// </summary>
        [DataMember]
        public string MachineName;

        /// <summary>
        /// Message severity level.
        /// </summary>
        [DataMember]
        public LogLevel Level;

        /// <summary>
        /// Visibility scope of the log message.
        /// </summary>
        [DataMember]
        public LogVisibility Visibility;

        /// <summary>
        /// High priority flag.
        /// </summary>
        [DataMember]
        public bool HighPriority;

        /// <summary>
        /// Indicates the message should be acknowledged.
        /// </summary>
        [DataMember]
        public bool NeedsAcknowledge;

        /// <summary>
        /// Message string.
        /// </summary>
        [DataMember]
        public string MessageText;

        /// <summary>
        /// Additional message data used to format the message.
        /// </summary>
        [DataMember]
        public string[] MessageData;

        /// <summary>
        /// Identifier of the user that triggered the event.
        /// </summary>
        [DataMember]
        public string UserId;

        /// <summary>
        /// User name of the user that triggered the event.
        /// </summary>
        [DataMember]
        public string UserName;

        /// <summary>
        /// Caller that caused the log message to be generated.
        /// </summary>
        [DataMember]
        public string Caller;

        /// <summary>
        /// Additional event sources if the message is logged in multiple components.
        /// </summary>
        [DataMember]
        public LogSource[] Sources;
    }
}
