/*
 * Checks records that cross the wire or are shown to users. Covers replication status text, the
 * virtual-disk resilience calculator and storage usage sums. Also covers assorted value records,
 * and data-contract round trips of server, license, trigger, iSCSI and contact-request records.
 * RoundTrip is the shared serializer helper that the other test classes also call.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using EvveVex.Executive;
using EvveVex.Executive.iSCSI;
using Xunit;

namespace EvveVex.Executive.Tests
{
    public class RecordTests
    {
        /// <summary>
        /// Builds a replication state in which only the arguments under test vary; time differences
        /// are in milliseconds, and the checked percent defaults to 100.
        /// </summary>
        private static ReplicationStateInfo Replication(ReplicationState state, ReplicationTransferStatus transfer = ReplicationTransferStatus.Enabled,
            ReplicationFailure failure = ReplicationFailure.NoFailure, ReplicationInitType init = ReplicationInitType.Unknown,
            ReplicationOfflineInitStatus offline = ReplicationOfflineInitStatus.NoOfflineInit, ulong initPercent = 0, ulong checkPercent = 100, ulong timeDifference = 0)
        {
            return new ReplicationStateInfo(state, true, false, ReplicationBackendStatus.Normal, init, offline, failure,
                ReplicationInitializationFailure.NoFailure, initPercent, checkPercent, 0, timeDifference, transfer);
        }

        /// <summary>
        /// Serializes through the declared type T, so a derived instance passed as its base type
        /// checks that the derived class is restored.
        /// </summary>
        internal static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, value);
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }

        [Fact]
        public void ReplicationStatusText()
        {
            // A lag of 5000 ms is appended as days:hours:minutes:seconds when asked for; 500 ms
            // adds nothing.
            Assert.Equal("Active, Time difference 00:00:00:05", Replication(ReplicationState.Active, timeDifference: 5000).ToString(true));
            Assert.Equal("Active", Replication(ReplicationState.Active, timeDifference: 500).ToString(true));
            // Initializing shows the initialized percent, InInitialization shows the
            // consistency-check percent, and Standby shows its failure in brackets.
            Assert.Equal("Initializing - 40% initialized", Replication(ReplicationState.Initializing, initPercent: 40).ToString());
            Assert.Equal("InInitialization - 70% checked for consistency", Replication(ReplicationState.InInitialization, checkPercent: 70).ToString());
            Assert.Equal("Standby (BufferFolderNotSet)", Replication(ReplicationState.Standby, failure: ReplicationFailure.BufferFolderNotSet).ToString());
            // Offline initialization reports the offline step together with the initialized
            // percent.
            Assert.Equal("Offline initialization in progress (Active), DestagingToOfflineBuffer (30% completed)",
                Replication(ReplicationState.Initializing, init: ReplicationInitType.Offline, offline: ReplicationOfflineInitStatus.DestagingToOfflineBuffer, initPercent: 30).ToString());

            // In the short text a transfer failure takes the place of the state, and 2000 ms of
            // lag is appended.
            Assert.Equal("Communication failed, Time difference 00:00:00:02", Replication(ReplicationState.Active, ReplicationTransferStatus.CommunicationFailed, timeDifference: 2000).ToShortString(true));
            Assert.Equal("Initializing", Replication(ReplicationState.Initializing).ToShortString(false));
            // An offline init that is waiting to start reads as pending, and a Standby failure is
            // spelled out.
            Assert.Equal("Initialization pending", Replication(ReplicationState.Initializing, init: ReplicationInitType.Offline, offline: ReplicationOfflineInitStatus.WaitToStartOfflineInit).ToShortString(false));
            Assert.Equal("Standby, buffer folder not set", Replication(ReplicationState.Standby, failure: ReplicationFailure.BufferFolderNotSet).ToShortString(false));
            Assert.Equal("", Replication(ReplicationState.Active).ToShortString(false));
            // The four-argument constructor yields Unknown.
            Assert.Equal("Unknown", new ReplicationStateInfo(0, 100, 0, 0).ToShortString(true));
            // 90,061,000 ms is 90,061 s, that is 1 day, 1 hour, 1 minute and 1 second, hence
            // 01:01:01:01.
            Assert.Equal("01:01:01:01", ReplicationStateInfo.GetReplicationTimeLagString(90061000));
        }

        [Fact]
        public void VirtualDiskResilienceRating()
        {
            // A lone First source rates 0, while a Second source at another site plus healthy
            // replication lifts both ratings to 25.
            var single = new VirtualDiskConfigurationStatusCalculator();
            single.AddLogicalDisk("disk1", LogicalDiskRole.First, "site A", true);
            var mirrored = new VirtualDiskConfigurationStatusCalculator();
            mirrored.AddLogicalDisk("disk1", LogicalDiskRole.First, "site A", true);
            mirrored.AddLogicalDisk("disk2", LogicalDiskRole.Second, "site B", true);
            mirrored.AddReplicationStatus(true, true);

            Assert.Equal(0, single.ConfigurationRating);
            Assert.Equal(25, mirrored.ConfigurationRating);
            Assert.Equal(25, mirrored.StatusRating);
            Assert.StartsWith("Adding a mirror", single.ConfigurationMessage);
            Assert.StartsWith("Adding a second mirror", mirrored.ConfigurationMessage);
            Assert.True(single != mirrored);

            // Adding disk2 again updates its entry: it now shares a site with disk1 and is
            // inaccessible, so configuration drops to 15 and status to 5.
            mirrored.AddLogicalDisk("disk2", LogicalDiskRole.Second, "site A", false);
            Assert.Equal(15, mirrored.ConfigurationRating);
            Assert.Equal(5, mirrored.StatusRating);
            // The status reason ends with two spaces after the sentence, so exact comparisons must
            // keep them.
            Assert.Equal("Storage source: disk2, is not accessible.  ", mirrored.StatusReason);
            Assert.Contains("The First and Second storage sources share a data locality.", mirrored.ConfigurationMessage);

            // Without a First-role source the reason reports it undefined, even though a Second
            // source exists.
            var empty = new VirtualDiskConfigurationStatusCalculator();
            empty.AddLogicalDisk("disk9", LogicalDiskRole.Second, "site A", true);
            Assert.Equal("First storage source is not defined.", empty.StatusReason);
        }

        [Fact]
        public void StorageUsageSums()
        {
            // Total sums the non-bulk fields: joined holds 1 GB foreign and 2 + 1 GB of the other,
            // giving 4 GB. Its 5 GB bulk value is left out.
            var a = new StorageUsage { ForeignStorage = new DataSize("1GB"), EvveVexStorage = new DataSize("2GB") };
            var b = new StorageUsage { EvveVexStorage = new DataSize("1GB"), EvveVexBulkStorage = new DataSize("5GB") };
            StorageUsage joined = a.Join(b);
            Assert.Equal(new DataSize("4GB"), joined.Total());
            Assert.Equal(new DataSize("5GB"), joined.EvveVexBulkStorage);
            Assert.Equal(new DataSize("3GB"), a.Total());
            // Any is true when some field is non-zero and false when all four are Zero.
            Assert.True(b.Any());
            Assert.False(new StorageUsage { ForeignStorage = DataSize.Zero, EvveVexStorage = DataSize.Zero, ForeignBulkStorage = DataSize.Zero, EvveVexBulkStorage = DataSize.Zero }.Any());
        }

        [Fact]
        public void StorageValueRecords()
        {
            var point = new GroupConsistencyPoint { ConsistencyIndex = 4, UserDefinedCode = 9, SourceTimeStamp = new DateTime(2024, 1, 1) };
            // GetData copies the source timestamp and the user-defined code.
            GroupConsistencyPointData data = point.GetData();
            Assert.Equal(point.SourceTimeStamp, data.TimeStamp);
            Assert.Equal(9, data.UserDefinedCode);
            // The comparer matches on ConsistencyIndex (4 on both) although the other fields
            // differ, and it treats null as unequal.
            Assert.True(GroupConsistencyPointComparer.Instance.Equals(point, new GroupConsistencyPoint { ConsistencyIndex = 4 }));
            Assert.False(GroupConsistencyPointComparer.Instance.Equals(point, null));

            Assert.Equal(new PhysicalDiskLayout { Cylinders = 1, Heads = 2, SectorsPerTrack = 3 }, RoundTrip(new PhysicalDiskLayout { Cylinders = 1, Heads = 2, SectorsPerTrack = 3 }));
            // Empty differs from a layout that has any field set.
            Assert.True(PhysicalDiskLayout.Empty != new PhysicalDiskLayout { Heads = 1 });
            var inquiry = new InquiryData { Vendor = "V", Product = "P", Revision = "1", Serial = "S" };
            // ToString joins vendor, product, revision and serial with spaces.
            Assert.Equal("V P 1 S", inquiry.ToString());
            Assert.Equal(inquiry, RoundTrip(inquiry));

            var settings = new StorageDomainSettings { MaxDataTransferredPerSec = 1048576, MaxIoOperationsPerSec = 100 };
            // 1,048,576 bytes per second shows as 1 MiB/sec, followed by the IO limit and the
            // charge-back flag, separated by pipes.
            Assert.Equal("1 MiB/sec|100 IO/sec|False", settings.ToString());
            var charged = settings;
            charged.ChargeBackEnabled = true;
            // SdcSettingsEquals ignores ChargeBackEnabled, while Equals takes it into account.
            Assert.True(settings.SdcSettingsEquals(charged));
            Assert.False(settings.Equals(charged));

            Assert.True(VimEvveVexDiskSettingsChanged.None.Contains(VimEvveVexDiskSettingsChanged.None));
        }

        [Fact]
        public void WireRecordsRoundTrip()
        {
            // Nested DataSize, StorageUsage and LicenseFeatures values must survive the round
            // trip; State was never set and reads back as Unknown.
            var info = new ServerMachineInfo
            {
                Id = "s1",
                CacheSize = new DataSize("8GB"),
                StorageUsed = new StorageUsage { EvveVexStorage = new DataSize("2TB") },
                License = new LicenseFeatures { MaxServers = 4, Snapshot = LicenseSettingState.Licensed, StorageCapacity = new DataSize("1PB") },
                IpAddresses = new[] { "192.0.2.1" }
            };
            ServerMachineInfo back = RoundTrip(info);
            Assert.Equal(new DataSize("2TB"), back.StorageUsed.EvveVexStorage);
            Assert.Equal(new DataSize("8GB"), back.CacheSize);
            Assert.Equal(LicenseSettingState.Licensed, back.License.Snapshot);
            Assert.Equal(ServerState.Unknown, back.State);

            // TimeSpan and DataSize members survive a license round trip.
            var license = RoundTrip(new ServerLicenseInfo { MaxServers = 2, RetentionTime = TimeSpan.FromDays(3), LicensedBulkStorage = new DataSize("1TB") });
            Assert.Equal(TimeSpan.FromDays(3), license.RetentionTime);
            Assert.Equal(new DataSize("1TB"), license.LicensedBulkStorage);

            // Serialized as the TriggerState base, each derived trigger comes back as its own
            // class.
            TriggerState trigger = RoundTrip<TriggerState>(new MonitorTriggerState { MonitoredObjectId = "m1", Caption = "c", TriggerType = TaskTriggerType.Unknown });
            Assert.Equal("m1", Assert.IsType<MonitorTriggerState>(trigger).MonitoredObjectId);
            Assert.IsType<CheckpointTriggerState>(RoundTrip<TriggerState>(new CheckpointTriggerState { VirtualDiskId = "vd" }));

            // IPAddressEx carries IPv4 and IPv6 addresses through serialization and converts back
            // to IPAddress.
            var portal = new iScsiPortalConfigInfo { Address = new IPAddressEx(IPAddress.Parse("192.0.2.10")), SubnetMask = new IPAddressEx(IPAddress.Parse("255.255.255.0")), TcpPort = 3260 };
            iScsiPortalConfigInfo portalBack = RoundTrip(portal);
            Assert.Equal("192.0.2.10", portalBack.Address.ToString());
            Assert.Equal(IPAddress.Parse("255.255.255.0"), portalBack.SubnetMask.ToIPAddress());
            var connection = RoundTrip(new ConnectionDescriptor { InitiatorIpAddress = new IPAddressEx(IPAddress.Parse("fe80::1")), TargetTcpPort = 3260 });
            Assert.Equal("fe80::1", connection.InitiatorIpAddress.ToString());

            var witness = new WitnessContactRequest("vd1", "w1", WitnessRequestStatus.Unknown);
            // Identifier joins disk, witness and status with hyphens, and an Unknown status counts
            // as pending.
            Assert.Equal("vd1-w1-Unknown", witness.Identifier);
            Assert.True(witness.WitnessContactPending);
            Guid disk = Guid.NewGuid();
            // The Guid overload writes the disk id in N format, as 32 digits without hyphens.
            Assert.StartsWith(disk.ToString("N") + "-", new WitnessContactRequest(disk, Guid.Empty, 3).Identifier);
            // Endpoint requests join endpoint and status the same way and keep the result through
            // a round trip.
            Assert.Equal("k1-Unknown", RoundTrip(new KmipEndpointContactRequest("k1", KmipRequestStatus.Unknown)).Identifier);
        }

        [Fact]
        public void ProductTypeFromHostText()
        {
            // Known host text maps to its product type, while unrecognized text such as standard,
            // or null, gives Unknown.
            Assert.Equal(ServerProductType.VirtualSAN, ServerHostType.ConvertProdutType(ServerHostType.VirtualSAN));
            Assert.Equal(ServerProductType.ParallelServer, ServerHostType.ConvertProdutType("Parallel"));
            Assert.Equal(ServerProductType.Unknown, ServerHostType.ConvertProdutType("standard"));
            Assert.Equal(ServerProductType.Unknown, ServerHostType.ConvertProdutType(null));
        }
    }
}
