/*
 * Runs xUnit facts over the library's extension methods and value types, asserting concrete inputs
 * against expected outputs. The constructor fixes the thread culture before each fact. The
 * versioned interface and class give the contract-version lookups attributes to read. The only
 * state the facts share is the static branding, and none of them changes it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using EvveVex.Executive;
using EvveVex.Executive.FC;
using Xunit;

namespace EvveVex.Executive.Tests
{
    /// <summary>
    /// Carries contract version 2.3, callback versions 2.1 and 2.2 on two operations, and no
    /// version on the third.
    /// </summary>
    [ServiceContract]
    [ContractVersion(2, 3)]
    public interface IVersionedService
    {
        [OperationContract]
        [CallbackOperationIntroducedOnDate(2, 1)]
        void Old();

        [OperationContract]
        [CallbackOperationIntroducedOnDate(2, 2)]
        void Newer();

        [OperationContract]
        void Unversioned();
    }

    /// <summary>
    /// Has no version attribute of its own, so any version found for it must come from the
    /// interface.
    /// </summary>
    public class VersionedService : IVersionedService
    {
        public void Old() { }
        public void Newer() { }
        public void Unversioned() { }
    }

    public class CoreTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so this runs before every one and keeps
        /// decimal points and date order the same on any machine.
        /// </summary>
        public CoreTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void DataSizeParsesFormatsComparesAndChecksArithmetic()
        {
            // GB counts in powers of 1024: 100 times 2 to the 30th. 1.5TiB is 1.5 times 2 to the
            // 40th, which is 3 shifted left by 39.
            Assert.Equal(100UL << 30, (ulong)new DataSize("100GB"));
            Assert.Equal(3UL << 39, (ulong)new DataSize("1.5TiB"));
            Assert.Equal(134217728UL, (ulong)new DataSize("134217728"));
            // 1536 bytes is 1.5 KiB and shows two decimals, while an exact 128 MiB shows none.
            Assert.Equal("1.50 KiB", DataSize.Format(1536));
            Assert.Equal("128 MiB", new DataSize(134217728).ToString());
            Assert.Equal(1UL << 50, (ulong)DataSize.Max);
            Assert.True(new DataSize("1GB") > new DataSize("1000MB"));
            Assert.Equal(new DataSize("3KB"), new DataSize("1KB") + new DataSize("2KB"));
            Assert.Throws<FormatException>(() => new DataSize("12QB"));
            // Twenty quintillion is above ulong's maximum of about 18.4 quintillion, so parsing
            // fails instead of wrapping.
            Assert.Throws<FormatException>(() => new DataSize("20000000000000000000"));
            Assert.False(DataSize.CheckFormat("-5"));
            Assert.Throws<InvalidOperationException>(() => DataSize.MaxValue + new DataSize(1));
            Assert.Throws<InvalidOperationException>(() => new DataSize(1) - new DataSize(2));
        }

        [Fact]
        public void TimeConversionsAndDisplay()
        {
            DateTime time = new DateTime(2020, 5, 6, 7, 8, 9, 123, DateTimeKind.Utc);
            // The conversion keeps millisecond precision: the 123 ms part survives the round trip.
            ulong value = time.ConvertToPerformanceValue();
            Assert.Equal(time, value.PerformanceValueToDateTime());
            Assert.Equal(time, DateTimeHelper.UtcFromMilliseconds(DateTimeHelper.MillisecondsFromDateTime(time)));
            Assert.Equal(new DateTime(2020, 5, 6, 7, 0, 0, DateTimeKind.Utc), time.RoundToNearestResolution(15));
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 0, DateTimeKind.Utc), time.CutSeconds());
            Assert.Equal("05/06/2020 07:08:09", time.FormatDisplayValue(TimeZoneInfo.Utc));
            // Performance values are milliseconds, so 90000 gives 90 seconds. An out-of-range
            // double gives zero instead of throwing.
            Assert.Equal(TimeSpan.FromSeconds(90), 90000UL.PerformanceValueToTimeSpan());
            Assert.Equal(TimeSpan.Zero, double.MaxValue.PerformanceValueToTimeSpan());

            TimeSpan span = new TimeSpan(2, 3, 1, 0, 500);
            // The span is 2 days, 3 hours, 1 minute, 0 seconds and 500 ms. Zero parts are left
            // out, and minute precision drops the milliseconds and uses the singular for one.
            Assert.Equal("2d 3h 1m 500ms", span.FormatDisplayValue(ExtensionMethods.TimeSpanFormat.Abbreviated));
            Assert.Equal("2 days 3 hours 1 minute", span.FormatDisplayValue(ExtensionMethods.TimeSpanFormat.Complete, ExtensionMethods.TimeSpanPrecision.Minute));
            // At hour precision the 30 minutes are dropped, not rounded up, and the zero hours
            // vanish, leaving only 2d.
            Assert.Equal("2d", new TimeSpan(2, 0, 30, 0).FormatDisplayValue(ExtensionMethods.TimeSpanFormat.Abbreviated, ExtensionMethods.TimeSpanPrecision.Hour));

            Assert.Equal(DayOfWeek.Friday, WeekdayFlags.Friday.ToDayOfWeek());
            Assert.Throws<ArgumentException>(() => (WeekdayFlags.Monday | WeekdayFlags.Friday).ToDayOfWeek());
        }

        [Fact]
        public void EnumDisplayTextFallsBackToNamesWithoutBranding()
        {
            Assert.Equal("Monday, Friday", (WeekdayFlags.Monday | WeekdayFlags.Friday).Format());
            Assert.Equal("Sunday", WeekdayFlags.Sunday.FormatName());
            // CompanyBranding stays None for the whole run, so the text comes back unchanged.
            Assert.Equal("EvveVex server", "EvveVex server".ReplaceBranding());
        }

        [Fact]
        public void StringArrayAndCollectionHelpers()
        {
            Assert.True(((int[])null).IsNullOrEmpty() && new int[0].IsNullOrEmpty() && "".IsNullOrEmpty());
            Assert.Equal("a-b.b", "a.b.b".ReplaceFirst(".", "-"));
            // A range that runs past the end returns the input whole, while an in-range one acts
            // as Substring.
            Assert.Equal("abc", "abc".SafeSubstring(2, 5));
            Assert.Equal("bc", "abcd".SafeSubstring(1, 2));
            // é takes two UTF-8 bytes, four in all, so a limit of three drops it whole instead of
            // splitting it.
            Assert.Equal("ab", "ab\u00e9".Limit(Encoding.UTF8, 3));
            // Each piece holds at most four bytes including its marker: abc with a trailing dash,
            // then a leading plus with def.
            Assert.Equal(new[] { "abc-", "+def" }, "abcdef".Split(Encoding.UTF8, 4, "-", "+"));
            Assert.Equal(new[] { "a", "", "b" }, "a,,b".Split(c => c == ','));
            Assert.Equal("x", "\"x\"".TrimMatchingQuotes('"'));
            // Components compare as numbers, so 10 beats 9, and a missing component counts as
            // zero.
            Assert.True("1.10.0".CompareVersion("1.9") > 0);
            Assert.Equal(0, "1.2".CompareVersion("1.2.0"));
            Assert.Equal(new[] { "1", "2" }, new[] { 1, 2 }.ConvertAll(i => i.ToString()));
            Assert.Equal(new[] { 1, 3 }, new[] { 1, 2, 3, 2 }.Exclude(2));
            Assert.Equal(new[] { 1, 1, 3 }, new[] { 1, 2, 1, 3 }.Exclude(2));
            Assert.True(new[] { 1, 2 }.ArrayEquals(new[] { 1, 2 }));
            // ArrayEquals depends on order. LogicalEquals matches this pair only by ignoring both
            // order and letter case.
            Assert.False(new[] { 1, 2 }.ArrayEquals(new[] { 2, 1 }));
            Assert.True(new[] { "A", "b" }.LogicalEquals(new[] { "B", "a" }, true));
            Assert.Equal("1;2", new[] { 1, 2 }.ArrayToString(";"));
            Assert.Equal("none", new int[0].ArrayToString(";", "none"));
            Assert.Equal("a, b", new[] { "a", "b" }.ToString(", "));
            Assert.Equal(2, new[] { 1, 3, 5 }.BinarySearchEx(5));
            // A missing value yields the complement of its insertion index, as Array.BinarySearch
            // does: 2 would go at index 1.
            Assert.Equal(~1, new[] { 1, 3, 5 }.BinarySearchEx(2));
            Assert.Equal("Dictionary<String, List<Int32>>", typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>>).ToCSharpTypeName());
            Assert.Equal(0, typeof(int).GetDefaultValue());
            Assert.Null(typeof(int?).GetDefaultValue());
        }

        [Fact]
        public void ScsiDeviceIdRoundTrip()
        {
            string id = "naa.60030d90aabbccddeeff001122334455";
            // The 32 hex digits after the prefix become 16 bytes, and bytes[4] is the fifth digit
            // pair.
            byte[] bytes = id.StringToScsiDeviceId();
            Assert.Equal(16, bytes.Length);
            Assert.Equal(0xAA, bytes[4]);
            Assert.Equal(id, bytes.ScsiDeviceIdToString());
            Assert.Null("naa.50030d90aabbccddeeff001122334455".StringToScsiDeviceId());
            Assert.Null("naa.60030d90".StringToScsiDeviceId());
            Assert.Null("naa.60030d90zzbbccddeeff001122334455".StringToScsiDeviceId());
        }

        [Fact]
        public void EndpointsAndConnectionErrors()
        {
            DnsEndPoint endpoint = "server1:4000".ParseEndPoint();
            Assert.Equal("server1", endpoint.Host);
            Assert.Equal(4000, endpoint.Port);
            Assert.Equal(3793, "server1".ParseEndPoint(3793).Port);
            // A bare IPv6 address is not split at its colons. Its host comes back bracketed and it
            // takes the default port.
            Assert.True("::1".TryParseEndPoint(out endpoint, 80));
            Assert.Equal("[::1]", endpoint.Host);
            Assert.Throws<FormatException>(() => "server1".ParseEndPoint());
            Assert.True("127.0.0.1:80".ParseEndPoint().IsLocal());
            Assert.False("192.0.2.1:80".ParseEndPoint().IsLocal());
            Assert.Equal("Connection timed out.", new TimeoutException("x").TranslateMessage());
            Assert.Equal("The server address is already in use.", new AddressAlreadyInUseException().TranslateMessage());
            Assert.Equal("other", new Exception("other").TranslateMessage());
        }

        [Fact]
        public void ContractVersionsFromAttributes()
        {
            ContractVersionData version = typeof(VersionedService).GetContractVersion();
            Assert.Equal(2, version.Major);
            Assert.Equal(3, version.Minor);
            Assert.Same(ContractVersionData.None, typeof(string).GetContractVersion());

            // The callback version is the highest across the operations: 2.1 and 2.2 give minor 2.
            Assert.Equal(2, typeof(IVersionedService).GetCallbackVersion().Minor);
            Assert.Same(ContractVersionData.None, typeof(IVersionedService).GetMethod("Unversioned").GetMaxOperationIntroducedInContractVersion());

            VersionData server = new VersionData { ContractVersion = version };
            // A 2.3 server accepts a 2.1 client, but not with the extra flag set, not for a newer
            // major, and not when the server is null.
            Assert.True(server.CompatibleWithContract(2, 1));
            Assert.False(server.CompatibleWithContract(2, 1, true));
            Assert.False(server.CompatibleWithContract(3, 0));
            Assert.False(((VersionData)null).CompatibleWithContract(2, 0));
        }

        [Fact]
        public void ParseWWN()
        {
            // The dashed lower-case form and the colon upper-case form give the same value.
            WWN wwn = "20-00-00-25-b5-00-00-0f".ParseWWN();
            Assert.Equal(new WWN("20:00:00:25:B5:00:00:0F", ":"), wwn);
            Assert.True(wwn != WWN.Invalid);
            // Unlike the constructor, ParseWWN reports bad or empty text by returning Invalid
            // instead of throwing.
            Assert.Equal(WWN.Invalid, "not a wwn".ParseWWN());
            Assert.Equal(WWN.Invalid, "".ParseWWN());
        }
    }
}
