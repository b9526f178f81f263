/*
 * Covers PrivilegeSet containment, combining, listing and text output. Also covers the executive
 * exception types, which take their message text from an ExecutiveStatus. Privilege sets
 * round-trip through the data-contract helper in RecordTests, and exceptions through
 * BinaryFormatter.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using EvveVex.Executive;
using Xunit;

namespace EvveVex.Executive.Tests
{
    public class PrivilegeAndExceptionTests
    {
        [Fact]
        public void PrivilegeSetsCombineCompareAndPrint()
        {
            // Containment is a superset check: All holds ManageVVols, which holds ViewOnly, and
            // neither holds the other the other way round.
            Assert.True(PrivilegeSet.All.Contains(PrivilegeSet.ManageVVols));
            Assert.True(PrivilegeSet.ManageVVols.Contains(PrivilegeSet.ViewOnly));
            Assert.False(PrivilegeSet.ViewOnly.Contains(PrivilegeSet.ManageVVols));

            PrivilegeSet set = PrivilegeSet.Empty;
            // CombinePrivileges adds the other set into this one; the result holds ManageVVols but
            // still not All.
            set.CombinePrivileges(PrivilegeSet.ManageVVols);
            Assert.True(set.Contains(PrivilegeSet.ManageVVols));
            Assert.False(set.Contains(PrivilegeSet.All));
            Assert.Equal(PrivilegeSet.Empty, new PrivilegeSet());

            // The list yields enum values per privilege area and leaves out an area that is at
            // None.
            Enum[] areas = PrivilegeSet.ManageVVols.GetPrivilegeList().ToArray();
            Assert.Contains(ServerMachinePrivileges.RescanDisks, areas);
            Assert.Contains(VirtualDiskPrivileges.All, areas);
            Assert.DoesNotContain(HostGroupPrivileges.None, areas);
            // All expands to 26 entries, and Empty expands to none.
            Assert.Equal(26, PrivilegeSet.All.GetPrivilegeList().Count());
            Assert.Empty(PrivilegeSet.Empty.GetPrivilegeList());

            Assert.Equal("", PrivilegeSet.Empty.ToString());
            Assert.Equal("All", PrivilegeSet.All.ToString());
            // The text form gives one line per area, the area caption then its flags, while All
            // prints just All.
            Assert.Equal("General: ViewInformation" + Environment.NewLine, PrivilegeSet.ViewOnly.ToString());
            string manage = PrivilegeSet.ManageVVols.ToString();
            Assert.Contains("Server Machine: RescanDisks", manage);
            Assert.Contains("Virtual Disk: All", manage);

            Assert.Equal(set, RecordTests.RoundTrip(set));
            Assert.Equal(PrivilegeSet.All, RecordTests.RoundTrip(PrivilegeSet.All));
        }

        [Fact]
        public void ExceptionsDescribeTheirStatusAndSurviveSerialization()
        {
            // The message comes from the status text, and an AuthorizationException is also a
            // ValidationException.
            Assert.Equal("Machine is not online.", new ValidationException(ExecutiveStatus.ServerNotOnline).Message);
            var denied = new AuthorizationException(ExecutiveStatus.ObjectDoesNotExist);
            Assert.Equal("Object doesn't exist.", denied.Message);
            Assert.IsAssignableFrom<ValidationException>(denied);

            // Format arguments fill the message, and the code is set to ConfigurationError.
            var config = new ConfigException("bad {0}", 7);
            Assert.Equal(ExecutiveStatus.ConfigurationError, config.ErrorCode);
            Assert.Contains("bad 7", config.Message);
            Assert.Contains("disk gone", new RuntimeException(new IOException(), "disk gone").Message);
            // Arguments are kept as strings, and a null argument stays null.
            Assert.Equal(new[] { "3", null }, new OperationException(ExecutiveStatus.Test, 3, null).Arguments);

            var stream = new MemoryStream();
            // The BinaryFormatter round trip must keep code, arguments and message, and the copy
            // must equal the original.
            new BinaryFormatter().Serialize(stream, config);
            stream.Position = 0;
            var back = (ConfigException)new BinaryFormatter().Deserialize(stream);
            Assert.Equal(config.ErrorCode, back.ErrorCode);
            Assert.Equal(config.Arguments, back.Arguments);
            Assert.Equal(config.Message, back.Message);
            Assert.True(config.Equals(back));
        }

        [Fact]
        public void EveryStatusHasADescription()
        {
            foreach (ExecutiveStatus status in Enum.GetValues(typeof(ExecutiveStatus)))
            {
                // Builds a LicenseException for each status to read its text; every status needs a
                // non-empty one.
                Assert.False(string.IsNullOrEmpty(new LicenseException(status).Message), status.ToString());
            }
        }
    }
}
