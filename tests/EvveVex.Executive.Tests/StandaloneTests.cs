/*
 * Unit tests in xUnit that pin the visible behavior of standalone helpers: fraction arithmetic,
 * bit arrays, checksums, base-32 text, AES round trips, bounded substreams, size and allocation
 * estimates, heatmap byte compression, struct byte serialization, time intervals, task-to-APM
 * bridging, natural sort, secret masking, arbiter node regions and port models. Each fact builds
 * its own inputs and shares no state with the others, so the facts can run in any order.
 * WireHeader exists only to give the serialization fact a packed layout with a known byte size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EvveVex.Executive;
using EvveVex.Executive.FC;
using EvveVex.Executive.Scsi;
using Xunit;

namespace EvveVex.Executive.Tests
{
    /// <summary>
    /// Pack = 1 removes padding, so the ushort and the uint take 2 + 4 = 6 bytes, which
    /// StructSerializeRoundTrip asserts; with default packing the uint would be aligned to 4 and
    /// the size would become 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WireHeader
    {
        public ushort Code;
        public uint Length;
    }

    public class StandaloneTests
    {
        [Fact]
        public void FractionArithmeticComparisonAndConversion()
        {
            Fraction half = new Fraction(1L, 2L);
            // 2/6 is expected to be reduced to 1/3, which the Denominator check of 3 below
            // confirms.
            Fraction third = new Fraction(2L, 6L);
            // Worked sum: 1/2 + 1/3 = 3/6 + 2/6 = 5/6; the quotient below is (1/2) / (1/3) = 3/2.
            Assert.Equal(new Fraction(5L, 6L), half + third);
            Assert.Equal(new Fraction(1L, 6L), half - third);
            Assert.Equal(new Fraction(1L, 6L), half * third);
            Assert.Equal(new Fraction(3L, 2L), half / third);
            // Reversing the operands must give a negative numerator, so differences keep their
            // sign instead of wrapping.
            Assert.Equal(new Fraction(-1L, 6L), third - half);
            Assert.True(half > third && third < half);
            Assert.Equal(0.5, (double)half);
            // The int cast truncates: 7/3 is about 2.33 and becomes 2.
            Assert.Equal(2, (int)new Fraction(7L, 3L));
            Assert.Equal(3UL, third.Denominator);
            // The unsigned overload rejects a zero denominator at construction time, not at first
            // use.
            Assert.Throws<DivideByZeroException>(() => new Fraction(1UL, 0UL));
        }

        [Fact]
        public void BitArrayExFromCountBytesBoolsAndBitArray()
        {
            // Capacity is fixed at 10, so valid indexes are 0 to 9 and writing index 10 throws
            // instead of growing the array.
            BitArrayEx bits = new BitArrayEx(10);
            bits[9] = true;
            Assert.True(bits[9]);
            Assert.False(bits[8]);
            Assert.Throws<IndexOutOfRangeException>(() => bits[10] = true);

            BitArrayEx fromBools = new BitArrayEx(new[] { true, false, true });
            BitArrayEx fromBitArray = new BitArrayEx(new BitArray(new[] { true, false, true }));
            // Equality and hash code depend only on the bit contents, not on which constructor
            // built the value.
            Assert.Equal(fromBools, fromBitArray);
            Assert.Equal(fromBools.GetHashCode(), fromBitArray.GetHashCode());
            // Byte 5 is binary 101; with a count of 3, bits read from the least significant end
            // give true, false, true.
            Assert.Equal(new BitArrayEx(new byte[] { 5 }, 3), fromBools);

            BitArrayEx other = new BitArrayEx(new[] { false, true, false });
            // Or changes the instance in place: false,true,false OR true,false,true yields all
            // true.
            other.Or(fromBools);
            Assert.True(other[0] && other[1] && other[2]);
            // Lengths 3 and 10 differ, and Or requires equal lengths.
            Assert.Throws<ArgumentException>(() => other.Or(bits));
        }

        [Fact]
        public void Crc32OfCheckString()
        {
            // "123456789" is the standard CRC-32 check input; the hash bytes are expected most
            // significant first, so their hex text reads as the known check value.
            byte[] hash = new Crc32Checksum().ComputeHash(Encoding.ASCII.GetBytes("123456789"));
            Assert.Equal("CBF43926", BitConverter.ToString(hash).Replace("-", ""));
        }

        [Fact]
        public void Base32RoundTrip()
        {
            byte[] key = { 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0x03 };
            // The second argument is a bit count: 50 bits at 5 bits per character give 10
            // characters, plus a dash at index 5 gives 11. The decode must still return all seven
            // bytes, which relies on 0x03 fitting in the two bits past the first 48.
            string text = Base32Encoding.Base32Encode(key, 50);
            Assert.Equal(11, text.Length);
            Assert.Equal('-', text[5]);
            Assert.Equal(key, Base32Encoding.Base32Decode(text));
            byte[] tenBytes = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 250 };
            // 80 bits cover all ten bytes exactly, including a high byte value, so the round trip
            // loses nothing.
            Assert.Equal(tenBytes, Base32Encoding.Base32Decode(Base32Encoding.Base32Encode(tenBytes, 80)));
        }

        [Fact]
        public void AesRoundTripAndArgumentChecks()
        {
            // 32 bytes is the AES-256 key size and 16 bytes the AES block size required for the
            // IV.
            byte[] key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            byte[] iv = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            byte[] cipher = EncryptionHelper.EncryptToAES("secret text", key, iv);
            Assert.NotEqual(Encoding.UTF8.GetBytes("secret text"), cipher);
            Assert.Equal("secret text", EncryptionHelper.DecryptFromAES(cipher, key, iv));
            // Empty text, a null key and an empty IV are all reported as ArgumentNullException, so
            // emptiness counts as missing.
            Assert.Throws<ArgumentNullException>(() => EncryptionHelper.EncryptToAES("", key, iv));
            Assert.Throws<ArgumentNullException>(() => EncryptionHelper.EncryptToAES("x", null, iv));
            Assert.Throws<ArgumentNullException>(() => EncryptionHelper.EncryptToAES("x", key, new byte[0]));
            Assert.Throws<ArgumentNullException>(() => EncryptionHelper.DecryptFromAES(null, key, iv));
        }

        [Fact]
        public void SubStreamReadsFromOffsetAndDetectsOutsideMoves()
        {
            MemoryStream parent = new MemoryStream(new byte[] { 1, 2, 3, 4, 5 });
            // With offset 2 the substream sees only the last three bytes, and its Length is the
            // parent length minus the offset.
            SubStream sub = new SubStream(parent, 2);
            Assert.Equal(3, sub.Length);
            byte[] buffer = new byte[3];
            Assert.Equal(3, sub.Read(buffer, 0, 3));
            Assert.Equal(new byte[] { 3, 4, 5 }, buffer);
            // Seek returns a position relative to the substream start, not the parent position of
            // 3.
            Assert.Equal(1, sub.Seek(1, SeekOrigin.Begin));
            // From position 1, moving back 5 would land before the substream start, which throws
            // IOException.
            Assert.Throws<IOException>(() => sub.Seek(-5, SeekOrigin.Current));

            // Moving the parent directly is detected on the next Read, so the substream tracks the
            // parent position it expects.
            parent.Position = 0;
            Assert.Throws<InvalidOperationException>(() => sub.Read(buffer, 0, 1));
            // An offset of 6 lies past the 5-byte parent and is rejected.
            Assert.Throws<ArgumentException>(() => new SubStream(parent, 6));
        }

        [Fact]
        public void CdpHistorySizeIsBoundedByMinimumAndServerMaximum()
        {
            DataSize serverMax = new DataSize("20TB");
            // A small volume is clamped up to the minimum, a huge one down to the server maximum,
            // and a 1TB volume lands strictly between the minimum and its own size.
            Assert.Equal(DataProtectionHelper.MIN_HISTORY_LOG_SIZE, DataProtectionHelper.CalculateMaxCdpHistorySize(new DataSize("10GB"), serverMax));
            Assert.Equal(serverMax, DataProtectionHelper.CalculateMaxCdpHistorySize(new DataSize("1PB"), serverMax));
            DataSize middle = DataProtectionHelper.CalculateMaxCdpHistorySize(new DataSize("1TB"), serverMax);
            Assert.True(middle > DataProtectionHelper.MIN_HISTORY_LOG_SIZE && middle < new DataSize("1TB"));
        }

        [Fact]
        public void AllocationEstimateReachesThresholdOrNeedsRisingPoints()
        {
            DateTime start = new DateTime(2020, 1, 1);
            // Six daily points with Y = 0, 100, ..., 500 give a slope of 100 per day.
            var points = Enumerable.Range(0, 6).Select(i => new XYPoint(start.AddDays(i), (ulong)(100 * i))).ToList();
            // At 100 per day the threshold 1500 falls on day 15, and a last Y of about 3500 on day
            // 35; 31 daily points from day 5 to day 35 match the expected count.
            AllocationEstimationResult result = new AllocationEstimator().CreateEstimatedCollection(points, TimeSpan.FromDays(1), 1500);
            Assert.Equal(31, result.EstimatedCollection.Count);
            Assert.True(result.ThresholdReached);
            Assert.InRange(result.ThresholdReachedDate, start.AddDays(15), start.AddDays(16));
            Assert.InRange(result.EstimatedCollection.Last().Y, 3499UL, 3500UL);

            // With only three points the estimator returns null rather than an empty result.
            Assert.Null(new AllocationEstimator().CreateEstimatedCollection(points.Take(3), TimeSpan.FromDays(1), 1500));
        }

        [Fact]
        public void HeatmapValuesCompressAndUncompress()
        {
            byte compressed = HeatmapCompressedValue.CalculateCompressedValue(500, 1000);
            // 500 of a 1000 maximum maps to half the compressed range; the reverse mapping is
            // lossy, so the test accepts 495 to 500.
            Assert.Equal(HeatmapCompressedValue.MAX_COMPRESSED_VALUE / 2, compressed);
            Assert.InRange(HeatmapCompressedValue.CalculateUncompressedValue(compressed, 1000), 495u, 500u);
            // A value above its maximum, and a compressed byte the test treats as out of range,
            // both throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => HeatmapCompressedValue.CalculateCompressedValue(2, 1));
            Assert.Throws<InvalidOperationException>(() => HeatmapCompressedValue.CalculateUncompressedValue(0xE0, 1));
        }

        [Fact]
        public void StructSerializeRoundTrip()
        {
            // Serialize copies the struct's raw layout into bytes, and Deserialize rebuilds the
            // struct from those bytes.
            byte[] raw = new WireHeader { Code = 7, Length = 0x01020304 }.Serialize();
            Assert.Equal(6, raw.Length);
            WireHeader back = raw.Deserialize<WireHeader>();
            Assert.Equal(7, back.Code);
            Assert.Equal(0x01020304u, back.Length);
        }

        [Fact]
        public void TimeIntervalsCombineAndAlign()
        {
            DateTime t0 = new DateTime(2020, 1, 1);
            TimeInterval a = new TimeInterval { StartTime = t0, EndTime = t0.AddHours(2) };
            // a spans hours 0 to 2 and b spans hours 1 to 3, so they overlap from hour 1 to 2 and
            // together cover hours 0 to 3.
            TimeInterval b = new TimeInterval { StartTime = t0.AddHours(1), EndTime = t0.AddHours(3) };
            Assert.True(a.Contains(t0.AddHours(1)));
            // With the flag set, the end point itself does not count as contained.
            Assert.False(a.Contains(t0.AddHours(2), true));
            Assert.Equal(new TimeInterval { StartTime = t0.AddHours(1), EndTime = t0.AddHours(2) }, a.IntersectWith(b));
            Assert.Equal(new TimeInterval { StartTime = t0, EndTime = t0.AddHours(3) }, a.Union(b));
            Assert.True(a.Union(b).Contains(b));

            TimeInterval interval = new TimeInterval { StartTime = t0.AddMinutes(12), EndTime = t0.AddMinutes(38) };
            // Align widens the interval to the 10-minute grid inside the bounds: start 12 rounds
            // down to 10, end 38 rounds up to 40, and the call returns true.
            Assert.True(interval.Align(t0, t0.AddHours(1), TimeSpan.FromMinutes(10)));
            Assert.Equal(t0.AddMinutes(10), interval.StartTime);
            Assert.Equal(t0.AddMinutes(40), interval.EndTime);
            TimeInterval invalid = TimeInterval.InvalidValue;
            // The invalid sentinel cannot be aligned, so Align reports false.
            Assert.False(invalid.Align(t0, t0.AddHours(1), TimeSpan.FromMinutes(10)));
        }

        [Fact]
        public void AggregateWithOffsets()
        {
            // The expected result matches dropping the first element of each sequence and joining
            // the rest: 2,3 then 5,6.
            Assert.Equal(new[] { 2, 3, 5, 6 }, new[] { 1, 2, 3 }.Aggregate(1, new[] { 4, 5, 6 }, 1));
            Assert.Equal(new[] { 4, 5 }, new int[0].Aggregate(0, new[] { 4, 5 }, 0));
            Assert.Equal(new[] { 6, 7 }, new int[0].Aggregate(0, new[] { 5, 6, 7 }, 1));
            // A one-element source with offset 1 is expected to throw, while an empty source with
            // offset 0 was accepted above.
            Assert.Throws<ArgumentOutOfRangeException>(() => new[] { 1 }.Aggregate(1, new[] { 2 }, 0));
        }

        [Fact]
        public void TaskBridgesToApm()
        {
            using (var called = new ManualResetEventSlim())
            {
                // The callback may run on another thread, hence the bounded wait; the returned
                // IAsyncResult is itself a Task<int> carrying the supplied state.
                IAsyncResult result = Task.FromResult(42).AsApm(r => called.Set(), "state");
                Assert.True(called.Wait(5000));
                Assert.Equal("state", result.AsyncState);
                Assert.Equal(42, ((Task<int>)result).Result);
            }

            // A faulted task stays faulted through AsApm and surfaces as AggregateException on
            // Wait.
            IAsyncResult failed = Task.Run(new Func<int>(() => { throw new InvalidOperationException(); })).AsApm(null, null);
            Assert.Throws<AggregateException>(() => ((Task<int>)failed).Wait());
            Task broken = Task.Run(new Action(() => { throw new InvalidOperationException(); }));
            // Chaining AddCallback and AsApm on a faulted task keeps the original exception as the
            // inner exception.
            Assert.IsType<InvalidOperationException>(Assert.Throws<AggregateException>(() => ((Task)broken.AddCallback(null, null).AsApm(null, null)).Wait()).InnerException);

            // A null callback is allowed, and the state still appears as AsyncState.
            Task<int> withCallback = Task.FromResult(5).AddCallback(null, "s");
            Assert.Equal(5, withCallback.Result);
            Assert.Equal("s", withCallback.AsyncState);
        }

        [Fact]
        public void RaiseIsNullSafe()
        {
            EventHandler none = null;
            // Raise on a null delegate does nothing instead of throwing NullReferenceException.
            none.Raise(this, EventArgs.Empty);
            object seen = null;
            EventHandler handler = (s, e) => seen = s;
            handler.Raise(this, EventArgs.Empty);
            Assert.Same(this, seen);
            Action<int, string> pair = (i, s) => seen = s + i;
            pair.Raise(1, "a");
            Assert.Equal("a1", seen);
        }

        [Fact]
        public void NaturalSortOrdersNumbersByValue()
        {
            string[] names = { "file10", "file2", "File1", null };
            // Nulls sort first, letter case is ignored, and digit runs compare by numeric value,
            // so 2 comes before 10.
            Array.Sort(names, AlphaNumericComparator<string>.Default);
            Assert.Equal(new[] { null, "File1", "file2", "file10" }, names);
            Assert.True(AlphaNumericComparator.Default.Compare("a2b", "a10b") < 0);
        }

        [Fact]
        public void SecretsAreMasked()
        {
            ConnectionBinding binding = new ConnectionBinding { Endpoint = "host:3793", Username = "admin", Password = "pass" };
            // The password is replaced by asterisks, and a missing password leaves the last field
            // empty after the separator.
            Assert.Equal("host:3793, admin, ****", binding.ToString());
            Assert.Equal("host:3793, admin, ", new ConnectionBinding { Endpoint = "host:3793", Username = "admin" }.ToString());
            // A three-character value prints as three asterisks.
            Assert.Equal("***", new ObfuscatedString("abc").ToString());
        }

        [Fact]
        public void ArbiterRegionsTrackNodesAndVersions()
        {
            Guid id = Guid.NewGuid();
            NodeRegion region = new NodeRegion(id, 0);
            region.Add(new ArbiterNode { Id = "n1", Address = "a1" });
            region.Add(new ArbiterNode { Id = "n2", Address = "a2" });
            // A clone compares equal with ==, so region equality is by content.
            NodeRegion copy = (NodeRegion)region.Clone();
            Assert.True(copy == region);

            // Raising one version entry makes the copy newer; once region raises a different
            // entry, the vectors conflict and neither counts as newer.
            copy.VersionVector[1] = 3;
            Assert.True(copy != region);
            Assert.True(copy.IsNewer(region));
            Assert.True(region.IsOlder(copy));
            region.VersionVector[0] = 1;
            Assert.False(copy.IsNewer(region));

            // Removing n1 shrinks the region and shifts later version entries down, so the 3 moves
            // to index 0.
            copy.Remove("n1");
            Assert.Equal(1, copy.Size);
            Assert.Equal(3, copy.VersionVector[0]);
            // Removing an unknown node id throws ArgumentException.
            Assert.Throws<ArgumentException>(() => copy.Remove("n9"));
            Assert.Equal(new NodeId { Region = id, Index = 1, Rank = "r" }, new NodeId { Region = id, Index = 1, Rank = "r" });
            // NodeId equality and hashing agree, so a separately built equal id is found in a
            // HashSet.
            Assert.Contains(new NodeId { Region = id, Index = 1 }, new HashSet<NodeId> { new NodeId { Region = id, Index = 1 } });
        }

        [Fact]
        public void PortModels()
        {
            // The four 16-bit groups hold 4, 3, 2, 1 from high to low; Level1 reads the lowest
            // group and Level4 the highest.
            LUN lun = new LUN(0x0004000300020001);
            Assert.Equal(1, lun.Level1);
            Assert.Equal(4, lun.Level4);
            Assert.Equal(5UL, (ulong)(LUN)5);
            Assert.True(((LUN)1).CompareTo(2) < 0);
            // Format "x" gives lowercase hex, as ulong formatting does.
            Assert.Equal("ff", ((LUN)255).ToString("x", null));

            // Roles combine like flags: All contains any union, and Frontend does not contain
            // Backend.
            Assert.True(PortRole.All.Contains(PortRole.Frontend | PortRole.Mirror));
            Assert.False(PortRole.Frontend.Contains(PortRole.Backend));
            // TotalErrorCount sums the counters: 1 + 5 = 6.
            Assert.Equal(6UL, new LinkErrors { LinkFailureCount = 1, InvalidCrcCount = 5 }.TotalErrorCount);

            FcPortConfigInfo config = new FcPortConfigInfo { PortName = "2000002500000001".ParseWWN(), SymbolicPortName = "Port" };
            FcPortConfigInfo clone = config.Clone();
            Assert.True(config.Equals(clone));
            // Changing only the letter case of the symbolic name keeps the configs equal.
            clone.SymbolicPortName = "PORT";
            Assert.True(config.Equals(clone));
            clone.NumaNode = 1;
            Assert.False(config.Equals(clone));
            // NumaNode is restored first, so only the port name differs in the next comparison.
            clone.NumaNode = 0;
            clone.PortName = WWN.Invalid;
            Assert.False(config.Equals(clone));

            FcPortExtraCapability capability = new FcPortExtraCapability { Valid = true, VmIdModes = VmIdMode.Brocade };
            // The check is true for a mode not listed in VmIdModes and false for the listed one.
            Assert.True(capability.IsVmIdNotSupported(VmIdMode.Cisco));
            Assert.False(capability.IsVmIdNotSupported(VmIdMode.Brocade));
        }

        [Fact]
        public void EndpointAndRaidMappings()
        {
#pragma warning disable 612
            // LocalDb is an obsolete member, hence the suppressed warning; it still maps to the
            // detailed schema.
            Assert.Equal(EndpointDbSchemaType.DetailedSchema, EndpointType.LocalDb.ToSchemaType());
#pragma warning restore 612
            Assert.Equal(EndpointType.MultiPeriodSchema, EndpointType.MultiPeriodSchema.ToSchemaType().ToEndpointType());
            Assert.Equal(EndpointType.NotConfigured, EndpointDbSchemaType.Unknown.ToEndpointType());
            // Values outside the enum throw ArgumentOutOfRangeException rather than mapping to a
            // default.
            Assert.Throws<ArgumentOutOfRangeException>(() => ((EndpointType)99).ToSchemaType());
            Assert.Equal(RaidComponents.RaidLevels.Raid5, RaidComponents.GetEnumRaidType(5));
            // Level 1 is not mapped to a RAID level here and yields Invalid.
            Assert.Equal(RaidComponents.RaidLevels.Invalid, RaidComponents.GetEnumRaidType(1));
        }
    }
}
