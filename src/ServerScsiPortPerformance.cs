using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
  /// <summary>
  /// Describes the performance data for SCSI ports that are part of a server.
  /// </summary>
  [DataContract]
  [PerfContractDescription ( PerformanceType.ServerScsiPortPerformance, LATEST_COUNTER_VERSION )]
  public class ServerScsiPortPerformance : PerformanceData
  {
    /// <summary>
    /// Current version for perf ctr data.
    /// </summary>
    public const int LATEST_COUNTER_VERSION = 5;

    /// <summary>
    /// The total amount of bytes transferred.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 InitiatorBytesTransferred { get; set; }

    /// <summary>
    /// The total amount of bytes read.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 InitiatorBytesRead { get; set; }

    /// <summary>
    /// The total amount of bytes written.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 InitiatorBytesWritten { get; set; }

    /// <summary>
    /// The total number of operations (read + write + admin)
    /// handled by the ScsiPort as the initiator.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 InitiatorOperations { get; set; }

    /// <summary>
    /// The total number of reads handled by the ScsiPort as the initiator.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 InitiatorReads { get; set; }

    /// <summary>
    /// The total number of writes handled by the ScsiPort as the initiator.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 InitiatorWrites { get; set; }

    /// <summary>
    /// The total amount of time (in MS) spent on reads as the initiator.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "InitiatorReads" )]
    public UInt64 InitiatorReadTime { get; set; }

    /// <summary>
    /// The total amount of time (in MS) spent on writes as the initiator.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "InitiatorWrites" )]
    public UInt64 InitiatorWriteTime { get; set; }

    /// <summary>
    /// The maximum time an initiator Read operation has taken.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 InitiatorMaxReadTime { get; set; }

    /// <summary>
    /// The maximum time an initiator Write operation has taken.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 InitiatorMaxWriteTime { get; set; }


    /// <summary>
    /// The total amount of bytes transferred.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TargetBytesTransferred { get; set; }

    /// <summary>
    /// The total amount of bytes read.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TargetBytesRead { get; set; }

    /// <summary>
    /// The total amount of bytes written.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TargetBytesWritten { get; set; }

    /// <summary>
    /// The total number of operations (read + write + admin)
    /// handled by the ScsiPort as the target.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TargetOperations { get; set; }

    /// <summary>
    /// The total number of reads handled by the ScsiPort as the target.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TargetReads { get; set; }

    /// <summary>
    /// The total number of writes handled by the ScsiPort as the target.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TargetWrites { get; set; }

    /// <summary>
    /// The total amount of time (in MS) spent on read operations 
    /// as the target.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "TargetReads" )]
    public UInt64 TargetReadTime { get; set; }

    /// <summary>
    /// The total amount of time (in MS) spent on write operations 
    /// as the target.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "TargetWrites" )]
    public UInt64 TargetWriteTime { get; set; }

    /// <summary>
    /// The total amount of time (in MS) spent on operations 
    /// as the target.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Time, PerfValueType.TimeSpan, "TargetOperations" )]
    public UInt64 TargetTotalOperationsTime { get; set; }

    /// <summary>
    /// The maximum time (in MS) spent on read operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 TargetMaxReadTime { get; set; }

    /// <summary>
    /// The maximum time (in MS) spent on write operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan )]
    public UInt64 TargetMaxWriteTime { get; set; }



    /// <summary>
    /// Total number of I/O requests waiting to get posted.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer )]
    public UInt64 PendingInitiatorCommands { get; set; }

    /// <summary>
    /// Indicates the total number of I/O requests servers have posted to 
    /// this port which are currently waiting to be issued to the storage 
    /// devices.
    /// 
    /// Initiator means command instantiated by this port, eg. iSCSI, FC target/initiator ports. 
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer )]
    public UInt64 PendingTargetCommands { get; set; }


    /// <summary>
    /// Total number of I/O requests in the SPC queue -waiting to be processed by CDP. This 
    /// counter is really not that useful, as all it indicates when it is high is that Executive 
    /// is running at or above capacity.
    /// 
    /// It is more useful to separately consider PendingTargetCommands and PendingInitiatorCommands.
    /// That is, when servers or iSCSI clients post too many I/Os, Executive may be unable to post
    /// storage I/Os, or may be waiting for stalled storage I/Os to complete, on behalf of the 
    /// server or client, even though it isn't close to actually doing as many I/Os a second as it 
    /// can.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer )]
    public UInt64 TotalPendingCommands { get; set; }


    /// <summary>
    /// Returns the number of times link failure has occurred. Link Failure: A fault 
    /// in the medium or an invalid Fabric has caused the link module to detect a 
    /// link failure for 2 seconds. 
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer, Version = 2 )]
    public UInt64 LinkFailureCount { get; set; }

    /// <summary>
    /// Returns the number of times the loss of synchronization has occurred. Loss of Synch: 
    /// The receiver has lost bit and word synchronization with the data that is coming in to 
    /// it. 
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer, Version = 2 )]
    public UInt64 LossOfSyncCount { get; set; }

    /// <summary>
    /// Returns the number of times the loss of signal has occurred. Loss of Signal: No 
    /// light signal is sensed by the optical receiver when the link is support to be 
    /// providing light signal service. 
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer, Version = 2 )]
    public UInt64 LossOfSignalCount { get; set; }

    /// <summary>
    /// Returns the number of times a primitive sequence protocol error has occurred. 
    /// A primitive sequence specifies a transmission or response. Upon reception of a primitive 
    /// sequence, the recipient shall respond with a specified primitive. 
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer, Version = 2 )]
    public UInt64 PrimitiveSeqProtocolErrCount { get; set; }

    /// <summary>
    /// Returns the number of times invalid Transmission Words have been detected. An Invalid Transmission Word 
    /// error occurs when one or more of the following conditions are met: A 10-bit Transmission Character 
    /// does not correspond to a valid Data or Special Character; Inadequate use in the number of Special 
    /// Characters to meet the ordered set definition; or, Incorrect use of the Special Character(s) to meet 
    /// the ordered set definition.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer, Version = 2 )]
    public UInt64 InvalidTransmissionWordCount { get; set; }

    /// <summary>
    /// Returns the number of times invalid CRC have been detected. An Invalid CRC has been detected
    /// when an error in the form of a CRC has been detected for certain received Frames.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Instantaneous, PerfValueType.DataTransfer, Version = 2 )]
    public UInt64 InvalidCrcCount { get; set; }



    /// <summary>
    /// Counts the total number of bytes transferred (length sum of reads and writes).
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesTransferred { get; set; }

    /// <summary>
    /// Counts the total number of read bytes transferred (length sum of reads).
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesRead { get; set; }

    /// <summary>
    /// Counts the total number of write bytes transferred (length sum of writes).
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataSize )]
    public UInt64 TotalBytesWritten { get; set; }

    /// <summary>
    /// The total count of operations.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalOperations { get; set; }

    /// <summary>
    /// The total number of physical read operations that were processed.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalReads { get; set; }

    /// <summary>
    /// The total number of physical write operations that were processed.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.DataTransfer )]
    public UInt64 TotalWrites { get; set; }

    /// <summary>
    /// The maximum time for a target IO to complete in MSEC.  This is 
    /// only filled on LDD nodes.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Maximum, PerfValueType.TimeSpan, Version = 3 )]
    public UInt64 TargetMaxIOTime { get; set; }



    /// <summary>
    /// The number of times queued Write I/O was set aside because 
    /// pool member was busy.
    /// 
    /// JBOD specific!
    /// This counter increments once when first write operation 
    /// gets deferred. It does not increment when command is 
    /// progressed for write. If, however, that same command 
    /// gets suspended then deferred for another write, then the 
    /// count increments on the second defer.
    /// </summary>
    [DataMember]
    [PerfMemberDescription ( PerfCounterType.Cumulative, PerfValueType.Count, Version = 4 )]
    public UInt64 BusyCount { get; set; }

  }

}
