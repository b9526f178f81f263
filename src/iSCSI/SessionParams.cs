using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{

    /// <summary>
    /// iSCSI session parameters.
    /// </summary>
    [DataContract]
    public struct SessionParams
    {
        /// <summary>
        /// Maximum connections per session.
        /// </summary>
        [DataMember]
        public uint MaxConnections;

        /// <summary>
        /// Maximum burst length in bytes.
        /// </summary>
        [DataMember]
        public uint MaxBurstLength;

        /// <summary>
        /// First burst length in bytes.
        /// </summary>
        [DataMember]
        public uint FirstBurstLength;

        /// <summary>
        /// Maximum outstanding R2T (ready to transfer) packets per iSCSI task.
        /// </summary>
        [DataMember]
        public uint MaxOutstandingR2T;

        /// <summary>
        /// Minimum amount of time, in seconds, to wait for a logout or an active iSCSI task reassignment after an unexpected connection termination or reset.
        /// </summary>
        [DataMember]
        public uint DefaultTime2Wait;

        /// <summary>
        /// Maximum amount of time, in seconds, after an initial wait (<see cref="DefaultTime2Wait"/>), before which an active iSCSI task reassignment is still possible after an unexpected connection termination or reset.
        /// </summary>
        [DataMember]
        public uint DefaultTime2Retain;

        /// <summary>
        /// Enables immediate ready to transfer flow control as defined by the iSCSI spec.
        /// </summary>
        [DataMember]
        public Scsi.Mode InitialR2T;

        /// <summary>
        /// Enables immediate SCSI data transfers.
        /// </summary>
        [DataMember]
        public Scsi.Mode ImmediateData;

        /// <summary>
        /// Forces sequential ordering of Data-Out PDUs.
        /// </summary>
        [DataMember]
        public Scsi.Mode DataPDUInOrder;

        /// <summary>
        /// Forces sequential ordering of data packets and ready-to-transfer (R2T) packets.
        /// </summary>
        [DataMember]
        public Scsi.Mode DataSequenceInOrder;

    }

}
