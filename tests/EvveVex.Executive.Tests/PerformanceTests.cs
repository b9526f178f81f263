/*
 * Checks the performance-sample model and the helpers driven by its metadata. Each concrete sample
 * class is reached through PerformanceMetadataReader from the PerformanceType enum, then
 * round-tripped, cloned and checked for counter metadata and display text. Processing is tested in
 * three layers. CountersFilter turns two cumulative samples into one delta sample.
 * PropertyAccessorFactory hands out cached per-type accessors that read, merge and compare
 * counters by name. PerformanceProcessor keeps a running series of one sample type and reports
 * last, min, max and average values. Samples are also written to the live-performance XML file and
 * read back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using EvveVex.Executive;
using Xunit;

namespace EvveVex.Executive.Tests
{
    public class PerformanceTests
    {
        private static readonly DateTime T0 = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Sets the invariant culture so the group and decimal separators expected from
        /// FormatValue, such as in 1,234.00, do not vary with the machine's culture.
        /// </summary>
        public PerformanceTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Maps each PerformanceType except Unspecified to its sample class through the metadata
        /// reader, so a new enum member brings its class into the loops below.
        /// </summary>
        private static Type[] ConcreteTypes()
        {
            return Enum.GetValues(typeof(PerformanceType)).Cast<PerformanceType>()
                .Where(t => t != PerformanceType.Unspecified)
                .Select(PerformanceMetadataReader.GetPerformanceDataType).ToArray();
        }

        /// <summary>
        /// Builds a cumulative logical-disk sample at T0 plus the given seconds; every counter not
        /// passed stays zero.
        /// </summary>
        private static LogicalDiskPerformance Disk(int seconds, ulong bytesRead, ulong reads, ulong readTime, ulong percentRecovered)
        {
            return new LogicalDiskPerformance
            {
                CollectionTime = T0.AddSeconds(seconds),
                TotalBytesRead = bytesRead,
                TotalReads = reads,
                TotalReadTime = readTime,
                PercentRecovered = percentRecovered
            };
        }

        [Fact]
        public void EverySampleClassRoundTripsAsDataContract()
        {
            Type[] types = ConcreteTypes();
            // Pins the number of concrete sample kinds, so a new PerformanceType member must
            // change this count.
            Assert.Equal(25, types.Length);
            // Fetched by reflection because the generic argument is known only at run time; it is
            // closed per type with MakeGenericMethod and invoked as a static method with a null
            // target.
            MethodInfo sorted = typeof(PerformanceData).GetMethod("GetPropertiesSortedByVersion");

            foreach (Type type in types)
            {
                var sample = (PerformanceData)Activator.CreateInstance(type);
                sample.CollectionTime = T0;
                PropertyInfo[] counters = (PropertyInfo[])sorted.MakeGenericMethod(type).Invoke(null, null);
                // The version-sorted list must cover every public property the type exposes.
                Assert.Equal(type.GetProperties().Length, counters.Length);
                for (int i = 0; i < counters.Length; i++)
                {
                    // Each counter gets a distinct value (1, 2, 3 and so on), so a counter that is
                    // dropped or swapped by serialization or cloning shows as a mismatch.
                    counters[i].SetValue(sample, (ulong)(i + 1));
                }

                // The sample is declared as PerformanceData, so it is serialized through the base
                // type, and the next assertion checks that the derived class is restored.
                PerformanceData back = RecordTests.RoundTrip(sample);
                Assert.IsType(type, back);
                Assert.Equal(T0, back.CollectionTime);
                // Clone must return a new instance that carries the same counter values.
                PerformanceData clone = sample.Clone();
                Assert.NotSame(sample, clone);
                foreach (PropertyInfo counter in counters)
                {
                    Assert.Equal(counter.GetValue(sample), counter.GetValue(back));
                    Assert.Equal(counter.GetValue(sample), counter.GetValue(clone));
                }
            }

            PropertyInfo[] pool = PerformanceData.GetPropertiesSortedByVersion<DiskPoolPerformance>();
            Assert.Equal(typeof(DiskPoolPerformance).GetProperties().Length, pool.Length);
            // Reads the Version property from whichever attribute on each counter declares one;
            // Single requires exactly one such byte per counter.
            byte[] versions = pool.Select(p => p.GetCustomAttributes(true).Select(a => a.GetType().GetProperty("Version")?.GetValue(a)).OfType<byte>().Single()).ToArray();
            // Counters come back in ascending version order, and the newest one is above version
            // 0.
            Assert.Equal(versions.OrderBy(v => v), versions);
            Assert.True(versions.Last() > 0);
            var disk = Disk(0, 5, 6, 7, 8);
            // Copy constructors chain across related classes, and counters present in each class
            // survive: here TotalBytesRead 5 and PercentRecovered 8.
            var copy = new StreamLogicalDiskPerformance(new PoolLogicalDiskPerformance(disk));
            Assert.Equal(5UL, copy.TotalBytesRead);
            Assert.Equal(8UL, copy.PercentRecovered);
            var group = new SnapshotGroupPerformance(new VirtualDiskGroupPerformance { TotalBytesRead = 9 });
            Assert.Equal(9UL, group.TotalBytesRead);
        }

        [Fact]
        public void MetadataDescribesKindsCountersAndDependencies()
        {
            Type disk = typeof(LogicalDiskPerformance);
            Assert.Equal(PerformanceType.LogicalDiskPerformance, PerformanceMetadataReader.GetPerformanceKind(disk));
            Assert.Equal(disk, PerformanceMetadataReader.GetPerformanceDataType(PerformanceType.LogicalDiskPerformance));
            // LogicalDiskPerformance reports data version 6, and TotalReadTime is a time counter
            // whose value type is TimeSpan.
            Assert.Equal(6, PerformanceMetadataReader.GetPerformanceDataVersion(disk));
            Assert.Equal(PerfCounterType.Time, PerformanceMetadataReader.GetCounterCounterType(disk, "TotalReadTime"));
            Assert.Equal(PerfValueType.TimeSpan, PerformanceMetadataReader.GetCounterValueType(disk, "TotalReadTime"));
            // Dependencies are looked up by counter name within a performance kind; TotalReadTime
            // names TotalReads.
            Assert.Equal("TotalReads", PerformanceMetadataReader.GetCounterDependency("TotalReadTime", PerformanceType.LogicalDiskPerformance));
            // TotalBytesRead is cumulative and gets differenced between samples, while
            // PercentRecovered is absolute and is taken as it stands.
            Assert.True(PerformanceMetadataReader.IsDeltaCounter(disk.GetProperty("TotalBytesRead")));
            Assert.True(PerformanceMetadataReader.IsAbsoluteCounter(disk.GetProperty("PercentRecovered")));
            Assert.Contains("MaxReadTime", PerformanceMetadataReader.GetMaxCounters(disk));
            // Charge-back counters are per type: MachinePerformance lists TotalBytesRead and
            // LogicalDiskPerformance does not.
            Assert.Contains("TotalBytesRead", PerformanceMetadataReader.GetChargeBackCounters(typeof(MachinePerformance)));
            Assert.DoesNotContain("TotalBytesRead", PerformanceMetadataReader.GetChargeBackCounters(disk));
            Assert.Contains("BytesAllocated", PerformanceMetadataReader.GetSystemHealthCounters(typeof(DvaPerformance)));
            // The system-health type list includes DiskPoolPerformance but not
            // LogicalDiskPerformance.
            Type[] healthTypes = PerformanceMetadataReader.GetSystemHealthPerformanceDataTypes();
            Assert.Contains(typeof(DiskPoolPerformance), healthTypes);
            Assert.DoesNotContain(disk, healthTypes);

            foreach (Type type in ConcreteTypes())
            {
                // Finds the highest Version among the PerfMemberDescriptionAttribute entries on
                // the type's own properties. DefaultIfEmpty makes it 0 for a class with none. The
                // class's data version must be at least that value.
                byte newest = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).SelectMany(p => p.GetCustomAttributes(true)).Where(a => a.GetType().Name == "PerfMemberDescriptionAttribute")
                    .Select(a => (byte)a.GetType().GetProperty("Version").GetValue(a)).DefaultIfEmpty().Max();
                Assert.True(PerformanceMetadataReader.GetPerformanceDataVersion(type) >= newest, type.Name);
            }

            // Non-performance types and unknown counter names raise ArgumentException.
            Assert.Throws<ArgumentException>(() => PerformanceMetadataReader.GetPerformanceKind(typeof(string)));
            Assert.Throws<ArgumentException>(() => PerformanceMetadataReader.GetCounterValueType(disk, "NoSuchCounter"));
        }

        [Fact]
        public void ProcessorComputesRatesAveragesAndExtremes()
        {
            // Counters are registered by name for one sample type; the unknown name is dropped, as
            // the registered list shows.
            var processor = new PerformanceProcessor(typeof(LogicalDiskPerformance), "TotalBytesRead", "PercentRecovered", "TotalReadTime", "NoSuchCounter");
            Assert.Equal(new[] { "TotalBytesRead", "PercentRecovered", "TotalReadTime" }, processor.GetRegisteredCounters());

            // Cumulative samples one second apart. Bytes read: 0, 1000, 3000. Reads: 0, 10, 30.
            // Read time: 0, 50, 250. PercentRecovered: 10, 30, 20.
            processor.SetSample(Disk(0, 0, 0, 0, 10));
            processor.SetSample(Disk(1, 1000, 10, 50, 30));
            processor.SetSample(Disk(2, 3000, 30, 250, 20));
            // A sample of another type is ignored, so the last update time stays at T0 plus two
            // seconds.
            processor.SetSample(new PhysicalDiskPerformance { CollectionTime = T0.AddSeconds(3) });

            Assert.Equal(T0.AddSeconds(2), processor.GetLastUpdateTime());
            Assert.True(processor.IsReady("TotalBytesRead"));
            // Bytes read grow by 1000, then by 2000, per one-second interval, which gives min
            // 1000, max 2000 and last 2000.
            Assert.Equal(2000, processor.GetLast("TotalBytesRead"));
            Assert.Equal(1000, processor.GetMin("TotalBytesRead"));
            Assert.Equal(2000, processor.GetMax("TotalBytesRead"));
            Assert.Equal(2000, processor.GetAvg("TotalBytesRead"));

            // PercentRecovered is absolute, so min and max come from the raw values 10, 30 and 20,
            // and last is 20.
            Assert.Equal(20, processor.GetLast("PercentRecovered"));
            Assert.Equal(20, processor.GetAvg("PercentRecovered"));
            Assert.Equal(10, processor.GetMin("PercentRecovered"));
            Assert.Equal(30, processor.GetMax("PercentRecovered"));

            Assert.True(processor.IsReady("TotalReadTime"));
            // Over the last interval read time rises by 200 across 20 reads, which matches the 10
            // expected here.
            Assert.Equal(10, processor.GetAvg("TotalReadTime"));

            // Asking for an unregistered counter throws; Assert.Throws requires exactly Exception,
            // not a subclass.
            Assert.Throws<Exception>(() => processor.GetLast("TotalWrites"));
        }

        [Fact]
        public void FilterGivesDeltasAndCopiesAbsoluteCounters()
        {
            var previous = Disk(0, 100, 1, 0, 10);
            var current = Disk(1, 400, 3, 0, 40);
            // Delta counters are current minus previous: 400 − 100 = 300 and 3 − 1 = 2. Absolute
            // PercentRecovered is copied as 40, and the collection time comes from current.
            var delta = (LogicalDiskPerformance)CountersFilter.FilterValues(current, previous);
            Assert.Equal(300UL, delta.TotalBytesRead);
            Assert.Equal(2UL, delta.TotalReads);
            Assert.Equal(40UL, delta.PercentRecovered);
            Assert.Equal(current.CollectionTime, delta.CollectionTime);

            // With no previous sample, the absolute counter keeps 40, the delta counter has no
            // base and stays 0, and NullCounterMap gets bits set.
            var first = (LogicalDiskPerformance)CountersFilter.FilterValues(current, null, new[] { "PercentRecovered", "TotalBytesRead" });
            Assert.Equal(40UL, first.PercentRecovered);
            Assert.Equal(0UL, first.TotalBytesRead);
            Assert.NotEqual(0UL, first.NullCounterMap);

            // With the arguments swapped the counter goes backwards (100 after 400), and the delta
            // comes out 0 rather than an unsigned wraparound.
            var wrapped = (LogicalDiskPerformance)CountersFilter.FilterValues(previous, current);
            Assert.Equal(0UL, wrapped.TotalBytesRead);
        }

        [Fact]
        public void AccessorsReadWriteAndMergeByName()
        {
            // The two predicates tell the factory which properties are delta counters and which
            // are absolute.
            var factory = new PropertyAccessorFactory<PerformanceData>(PerformanceMetadataReader.IsDeltaCounter, PerformanceMetadataReader.IsAbsoluteCounter);
            GenericPropertyAccessor<PerformanceData> accessor = factory[typeof(LogicalDiskPerformance)];
            // Accessors are cached per type, so a second lookup returns the same instance.
            Assert.Same(accessor, factory[typeof(LogicalDiskPerformance)]);
            Assert.Equal(GenericPropertyAccessor<PerformanceData>.PropertyType.Delta, accessor.GetType("TotalBytesRead"));
            Assert.Contains("PercentRecovered", accessor.AbsoluteProperties);

            var total = Disk(0, 100, 1, 0, 10);
            accessor.SetValue(total, "TotalReads", 5);
            Assert.Equal(5UL, total.TotalReads);
            // Merging adds delta counters and replaces absolute ones. Bytes read become 100 + 50 =
            // 150. Reads become 5 + 2 = 7, after the SetValue above. PercentRecovered becomes 70.
            accessor.MergeAllAddDeltas(total, Disk(1, 50, 2, 0, 70), accessor.Compile(new[] { "TotalBytesRead", "TotalReads", "PercentRecovered" }));
            Assert.Equal(150UL, accessor.GetValue(total, "TotalBytesRead"));
            Assert.Equal(7UL, total.TotalReads);
            Assert.Equal(70UL, total.PercentRecovered);

            ulong changeMap = 0;
            // Only raises values: bytes 120 is below 150 and is kept, reads 9 exceeds 7 and is
            // taken, so the change map carries just the TotalReads bit at its accessor order.
            accessor.UpdateIfGreater(total, Disk(2, 120, 9, 0, 0), accessor.Compile(new[] { "TotalBytesRead", "TotalReads" }), ref changeMap);
            Assert.Equal(150UL, total.TotalBytesRead);
            Assert.Equal(9UL, total.TotalReads);
            Assert.Equal(1UL << accessor.GetOrder("TotalReads"), changeMap);

            // CreateNew builds a sample from name/value pairs and reports the counters it set in
            // the out map. Inverting that map into NullCounterMap marks every other counter as
            // having no value, so TryGetPerformanceValue fails for TotalReads.
            var created = (LogicalDiskPerformance)accessor.CreateNew(new[] { Tuple.Create("TotalWrites", 4UL) }, out changeMap);
            Assert.Equal(4UL, created.TotalWrites);
            created.NullCounterMap = ~changeMap;
            Assert.True(accessor.TryGetPerformanceValue(created, "TotalWrites", out ulong value) && value == 4);
            Assert.False(accessor.TryGetPerformanceValue(created, "TotalReads", out value));
            // Unknown counter names throw KeyNotFoundException, and the factory rejects a type
            // that is not a sample with exactly Exception.
            Assert.Throws<KeyNotFoundException>(() => accessor.GetValue(total, "NoSuchCounter"));
            Assert.Throws<Exception>(() => factory.Create(typeof(string)));
        }

        [Fact]
        public void DisplayTextForTypesCountersAndValues()
        {
            // Every kind, Unspecified included, must have display text without the [MISSING]
            // marker that unknown names get.
            foreach (PerformanceType kind in Enum.GetValues(typeof(PerformanceType)))
            {
                Assert.False(kind.Format().Contains("[MISSING]"), kind.Format());
            }

            foreach (Type type in ConcreteTypes())
            {
                foreach (PropertyInfo counter in type.GetProperties())
                {
                    Assert.DoesNotContain("[MISSING]", PerformanceExtensions.GetPerfCounterName(type, counter.Name));
                    // Each counter of each concrete class needs a non-empty description.
                    Assert.False(string.IsNullOrEmpty(PerformanceExtensions.GetCounterDescription(type, counter.Name)), type.Name + "." + counter.Name);
                }
            }

            Assert.Equal("Logical Disk", PerformanceType.LogicalDiskPerformance.Format());
            Assert.Equal("Total bytes read", PerformanceExtensions.GetPerfCounterName(typeof(StreamLogicalDiskPerformance), "TotalBytesRead"));
            // An unknown counter falls back to its name plus the marker, and its description is
            // null.
            Assert.Equal("Bogus [MISSING]", PerformanceExtensions.GetPerfCounterName(null, "Bogus"));
            Assert.Null(PerformanceExtensions.GetCounterDescription(typeof(LogicalDiskPerformance), "Bogus"));
            // The member name is taken from the property-access lambda.
            Assert.Equal("TotalBytesRead", PerformanceExtensions.GetPerfCounterMemberName<LogicalDiskPerformance>(p => p.TotalBytesRead));

            // DataSize uses binary units with two decimals: 1536 / 1024 = 1.50 KiB.
            Assert.Equal("1.50 KiB", PerformanceExtensions.FormatValue(1536UL, PerfValueType.DataSize));
            Assert.Equal("45%", PerformanceExtensions.FormatValue(45UL, PerfValueType.Percent));
            // TimeSpan values are milliseconds, so 3,600,000 ms is one hour, shown as 1h.
            Assert.Equal("1h", PerformanceExtensions.FormatValue(3_600_000UL, PerfValueType.TimeSpan));
            // DataTransfer shows a grouped number with two decimals, and Count keeps the fraction
            // of a double.
            Assert.Equal("1,234.00", PerformanceExtensions.FormatValue(1234UL, PerfValueType.DataTransfer));
            Assert.Equal("2.5", PerformanceExtensions.FormatValue(2.5, PerfValueType.Count));
        }

        [Fact]
        public void LivePerformanceFileRoundTrip()
        {
            // A temporary file holds the serialized samples and is deleted in the finally block.
            string path = Path.GetTempFileName();
            try
            {
                PerformanceData[] samples = { Disk(0, 10, 2, 3, 4), new VirtualDiskPerformance { CollectionTime = T0, TotalBytesRead = 77 } };
                // Object ids pair with samples by position, and samples of different classes share
                // one file.
                LivePerformanceXmlSerializer.Serialize(path, samples, new[] { "disk1", "vd1" });
                // The written file carries the live-performance XML namespace.
                Assert.Contains("http://www.evvevex.com/LivePerformance", File.ReadAllText(path));

                var back = LivePerformanceXmlSerializer.Deserialize(path);
                Assert.Equal(new[] { "disk1", "vd1" }, back.ObjectIds);
                // Samples come back in order as their own classes, with counters and collection
                // time intact.
                Assert.Equal(10UL, ((LogicalDiskPerformance)back.LivePerformance[0]).TotalBytesRead);
                Assert.Equal(77UL, ((VirtualDiskPerformance)back.LivePerformance[1]).TotalBytesRead);
                Assert.Equal(T0, back.LivePerformance[1].CollectionTime);

                // A count mismatch between ids and samples, and a missing file, both raise
                // ArgumentException.
                Assert.Throws<ArgumentException>(() => LivePerformanceXmlSerializer.Serialize(path, samples, new[] { "disk1" }));
                Assert.Throws<ArgumentException>(() => LivePerformanceXmlSerializer.Deserialize(path + ".missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
