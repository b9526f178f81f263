using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using EvveVex.Executive.Resources;

namespace EvveVex.Executive
{
    public static class EvveVexTcpPort
    {
        public static readonly uint Default = 3793;
    }

    public static class EvveVexHttpPort
    {
        public static readonly uint Default = 3794;
    }

    public static class WindowsVersion
    {
        public static bool IsWindows2012AndNewer()
        {
            Version osVersion = Environment.OSVersion.Version;
            //Windows version greater than or equal to Windows 8 / Windows Server 2012 and return true
            //otherwise return false, Windows 7 / Windows Server 2008 is major version = 6, minor = 1
            return (osVersion.Major > 6 || (osVersion.Major == 6 && osVersion.Minor >= 2));
        }
    }

    /// <summary>
    /// The exception that is thrown when the object is not in a valid/expected state for the operation.
    /// This class is used as optional information retrieval from objects that do not alter the state.
    /// </summary>
    public class InvalidObjectStateException : Exception
    {
        public InvalidObjectStateException() : base() { }

        public InvalidObjectStateException(string message) : base(message) { }
    }

    public class EventArgsEx : EventArgs, ICloneable
    {
        /// <summary>
        /// Creates and returns a shallow copy of the current object.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public class CallbackLogAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CallbackAggregationAttribute : Attribute
    {
        public bool CallbackGrouping = false;

        public int MaxGroupedArgumentArraySize = 128;
        public int MaxDelayBetweenCallbacks = 500;
    }

    [DataContract]
    public class LogicalDiskDistributionSet
    {
        [DataMember]
        public string LogicalDiskId;

        [DataMember]
        public string[] Servers;

        [DataMember]
        public DistributionWarning Warnings;
    }

    [DataContract]
    public class DistributionResult
    {
        [DataMember]
        public string LogicalDiskId;

        [DataMember]
        public string VirtualDiskId;

        [DataMember]
        public string SourceServerId;

        [DataMember]
        public bool Success;
    }

    [DataContract]
    public class DistributionResultSet : ExceptionDetailsData
    {
        [DataMember]
        public DistributionResult[] DistributionResults;
    }

    public static class DefaultMirrorRecoveryPriority
    {
        public static readonly MirrorRecoveryPriority Default = MirrorRecoveryPriority.Regular;
    }

    [DataContract]
    public struct ScsiPath
    {
        [DataMember]
        public uint Port;

        [DataMember]
        public uint Bus;

        [DataMember]
        public uint Target;

        [DataMember]
        public uint LUN;

        public override bool Equals(object obj)
        {
            return (obj is ScsiPath) ? (this == (ScsiPath)obj) : false;
        }

        public static bool operator ==(ScsiPath p1, ScsiPath p2)
        {
            return p1.Port == p2.Port &&
                p1.Bus == p2.Bus &&
                p1.Target == p2.Target &&
                p1.LUN == p2.LUN;
        }

        public static bool operator !=(ScsiPath p1, ScsiPath p2)
        {
            return !(p1 == p2);
        }

        public override int GetHashCode()
        {
            return (int)(Port ^ Bus ^ Target ^ LUN);
        }

        public override string ToString()
        {
            return string.Format("Port {0}, Bus {1}, Target {2}, LUN {3}", Port, Bus, Target, LUN);
        }

        public string ShortString
        {
            get
            {
                return string.Format("{0}.{1}.{2}.{3}", Port, Bus, Target, LUN);
            }
        }
    }

    [DataContract]
    public class LicenseResult
    {
        [DataMember]
        public string License;

        [DataMember]
        public string Information;
    }

    /// <summary>
    /// License features for <see cref="EvveVex.Executive.ServerElement"/> object. 
    /// </summary>
    [DataContract]
    public class LicenseFeatures
    {
        /// <summary>
        /// Max number of servers in a single storage network.
        /// </summary>
        [DataMember]
        public int MaxServers;

        /// <value>
        /// True if bidirectional replication is licensed, false otherwise.
        /// </value>
        [DataMember]
        public LicenseSettingState BidirectionalReplication;

        /// <summary>
        /// Max number of partner groups a server can have.
        /// </summary>
        [DataMember]
        public int MaxPartnerGroups;

        /// <summary>
        /// Max number of Hosts that can be mapped to virtual disks.
        /// </summary>
        [DataMember]
        public int MaxMappedHosts;

        /// <summary>
        /// Is FibreChannel connectivity licensed.
        /// If licensed, Hosts can connect to EvveVex storage servers through Fibre Channel ports.
        /// </summary>
        [DataMember]
        public LicenseSettingState FiberChannel;

        /// <summary>
        /// Is Thin Provisioning licensed.
        /// If licensed, Logical disks can allocate storage capacity without backup storage.
        /// </summary>
        [DataMember]
        public LicenseSettingState ThinProvisioning;

        /// <summary>
        /// Is Snapshot licensed.
        /// </summary>
        [DataMember]
        public LicenseSettingState Snapshot;

        /// <summary>
        /// Is iSCSI connectivity licensed.
        /// If licensed, Hosts can connect to EvveVex storage servers through Ethernet ports
        /// using iSCSI protocol.
        /// </summary>
        [DataMember]
        public LicenseSettingState iSCSI;

        /// <summary>
        /// Max storage storage capacity the server may allocate. 0 = no restriction.
        /// </summary>
        [DataMember]
        public DataSize StorageCapacity;

        /// <summary>
        /// Restricts the retention time for CDP journals. 0 = no restriction.
        /// </summary>
        [DataMember]
        public long RetentionTime;

        /// <summary>
        /// Restricts the Auto-Tiering feature. 
        /// </summary>
        [DataMember]
        public LicenseSettingState AutoTiering;

        /// <summary>
        /// Restricts the Heat-Map feature. 
        /// </summary>
        [DataMember]
        public LicenseSettingState HeatMaps;

        /// <summary>
        /// Restricts the Enterprise Data Access (File Server) feature.
        /// </summary>
        [DataMember]
        public LicenseSettingState SharedStorage;

        /// <summary>
        /// Restricts the Performance Analysis feature.
        /// </summary>
        [DataMember]
        public LicenseSettingState PerformanceAnalysis;

        /// <summary>
        /// Restricts the Resource Authorization feature.
        /// </summary>
        [DataMember]
        public LicenseSettingState ResourceAuthorization;

        /// <summary>
        /// Restricts the Sequential Access (Tape Library) feature.
        /// </summary>
        [DataMember]
        public LicenseSettingState SequentialStorage;

        /// <summary>
        /// Restricts the max bulk storage increment.
        /// </summary>
        [DataMember]
        public DataSize LicensedBulkStorage;

        /// <summary>
        /// True when the bulk storage expansion is allowed (NFR).
        /// </summary>
        [DataMember]
        public LicenseSettingState BulkEnabled;

        /// <summary>
        /// Max number of bypass threads.
        /// </summary>
        [DataMember]
        public int MaxBypassThreads;

        /// <summary>
        /// Max number of storage port processing threads.
        /// </summary>
        [DataMember]
        public int MaxPollerThreads;

        /// <summary>
        /// <c>true</c> if the instance and thus the <see cref="LicenseCertification.ServerKey"/> are licensed for "Synchronous Mirroring", otherwise,
        /// <c>false</c>.
        /// </summary>
        [DataMember]
        public LicenseSettingState Mirroring;

        [DataMember]
        public LicensedSqlServerEdition SqlServerEdition;

        /// <summary>
        /// Max number of pools a license allows to be in a storage network.
        /// </summary>
        [DataMember]
        public int CoreExpansionLimit;

        /// <summary>
        /// <c>true</c> if the instance and thus the <see cref="LicenseCertification.ServerKey"/> are licensed for "Witness", otherwise,
        /// <c>false</c>.
        /// </summary>
        [DataMember]
        public LicenseSettingState Witness;

        /// <summary>
        /// <c>true</c> if the instance and thus the <see cref="LicenseCertification.ServerKey"/> are licensed for "Data at Rest Encryption", otherwise,
        /// <c>false</c>.
        /// </summary>
        [DataMember]
        public LicenseSettingState DataAtRestEncryption;

        /// <summary>
        /// <c>true</c> if the instance and thus the <see cref="LicenseCertification.ServerKey"/> are licensed for "Independent Logical Disk Cache",
        /// otherwise, <c>false</c>.
        /// </summary>
        [DataMember]
        public LicenseSettingState ILDC;
    }

    [DataContract]
    public struct TimeInterval
    {
        public static readonly TimeInterval MaxValue = new TimeInterval() { StartTime = DateTime.MinValue, EndTime = DateTime.MaxValue };
        public static readonly TimeInterval MinValue = new TimeInterval() { StartTime = DateTime.MinValue, EndTime = DateTime.MinValue };
        public static readonly TimeInterval InvalidValue = new TimeInterval() { StartTime = DateTime.MaxValue, EndTime = DateTime.MinValue };

        [DataMember(EmitDefaultValue = true)]
        public DateTime StartTime;
        [DataMember(EmitDefaultValue = true)]
        public DateTime EndTime;

        public DateTime Center { get { return StartTime.AddHours(Period.TotalHours / 2.0); } }
        public TimeSpan Period { get { return this.EndTime - this.StartTime; } }

        public bool IsValid { get { return Period.TotalMinutes > 0; } }

        public TimeInterval CutMicroseconds()
        {
            TimeInterval milliSecondTimeInterval;
            milliSecondTimeInterval.StartTime = new DateTime(
                StartTime.Year,
                StartTime.Month,
                StartTime.Day,
                StartTime.Hour,
                StartTime.Minute,
                StartTime.Second,
                StartTime.Millisecond,
                StartTime.Kind);

            milliSecondTimeInterval.EndTime = new DateTime(
                EndTime.Year,
                EndTime.Month,
                EndTime.Day,
                EndTime.Hour,
                EndTime.Minute,
                EndTime.Second,
                EndTime.Millisecond,
                EndTime.Kind);

            return milliSecondTimeInterval;
        }

        public void ShiftRight(TimeSpan time)
        {
            StartTime += time;
            EndTime += time;
        }

        public static bool operator ==(TimeInterval x, TimeInterval y)
        {
            return x.StartTime == y.StartTime && x.EndTime == y.EndTime;
        }
        public static bool operator !=(TimeInterval x, TimeInterval y)
        {
            return !(x == y);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is TimeInterval))
                return false;
            return this == (TimeInterval)obj;
        }
        public override int GetHashCode()
        {
            return StartTime.GetHashCode() ^ EndTime.GetHashCode();
        }
        public override string ToString()
        {
            return "{0} - {1}".FormatString(this.StartTime, this.EndTime);
        }
    }
}
