/*
 * Data contract for group-level counters: cumulative byte and operation totals split into
 * initiator, target and overall sets, plus two instantaneous counters tagged Version = 2. Each
 * property's PerfMemberDescription pairs a counter kind with a PerfValueType. FormatValue switches
 * on that value type, so DataSize members go through DataSize.Format while operation counts get
 * the n format. The class attribute declares version 2, which equals the highest Version tag on
 * its members.
 */
using System;
using System.Runtime.Serialization;


namespace EvveVex.Executive
{
    /// <summary>
    /// DataContractSerializer serializes only [DataMember] properties. It names each after its
    /// property and orders them alphabetically rather than by declaration, so renaming a property
    /// changes its wire name while reordering does not.
    /// </summary>
    [DataContract]
    [PerfContractDescription( PerformanceType.ServerGroupPerformance, 2 )]
    public class ServerGroupPerformance : PerformanceData
    {
        #region Implementation of IPerformanceData

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 InitiatorBytesTransferred { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 InitiatorBytesRead { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 InitiatorBytesWritten { get; set; }

        /// <summary>
        /// Operation counts are tagged DataTransfer, which FormatValue renders with the n format,
        /// for example 1500 as "1,500.00" under en-US culture.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 InitiatorOperations { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 InitiatorReads { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 InitiatorWrites { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TargetBytesTransferred { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TargetBytesRead { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TargetBytesWritten { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TargetOperations { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TargetReads { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TargetWrites { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TotalBytesTransferred { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TotalBytesRead { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataSize )]
        public UInt64 TotalBytesWritten { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TotalOperations { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TotalReads { get; set; }

        [DataMember]
        [PerfMemberDescription( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
        public UInt64 TotalWrites { get; set; }

        /// <summary>
        /// Stored as a raw UInt64 and turned into a TimeSpan only when formatted, through
        /// TimeSpanHelper at Hour precision.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.TimeSpan, Version = 2 )]
        public UInt64 MaxReplicationTimeDifference { get; set; }

        /// <summary>
        /// Tagged DataSize here, while the same-named member of ServerMachinePerformance is tagged
        /// DataTransfer, so the two render differently. GetPerfCounterName can also give them
        /// separate labels through a type-prefixed key.
        /// </summary>
        [DataMember]
        [PerfMemberDescription( PerfCounterType.Instantaneous, PerfValueType.DataSize, Version = 2 )]
        public UInt64 ReplicationBytesToSend { get; set; }

        #endregion
    }
}
