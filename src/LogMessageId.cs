using System.Runtime.Serialization;

namespace EvveVex.Executive
{

    /// <summary>
    /// Provides a unique identification for a log message, combining machine Id and message sequence number.
    /// </summary>
    [DataContract]
    public struct LogMessageId
    {
        /// <summary>
        /// Machine unique Id.
        /// </summary>
        [DataMember]
        public string MachineId;
        /// <summary>
        /// Message sequence number.
        /// </summary>
        [DataMember]
        public ulong SequenceNumber;

        /// <summary>
        /// Constructs an instance from the given values.
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="sequenceNumber"></param>
        public LogMessageId(string machineId, ulong sequenceNumber)
        {
            MachineId = machineId;
            SequenceNumber = sequenceNumber;
        }

        /// <summary>
        /// Compares this object to another identifier to match their value.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool LogicalEquals(LogMessageId id)
        {
            return MachineId == id.MachineId && SequenceNumber == id.SequenceNumber;
        }

        /// <summary>
        /// Gets the string representation of this message identifier.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("{0}|{1}", MachineId, SequenceNumber);
        }
    }
}
