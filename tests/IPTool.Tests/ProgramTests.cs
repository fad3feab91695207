/*
 * Checks the rules the searches depend on. One test adds static neighbour entries on iptest0 and
 * calls Program.arper with a prefix and the adapter's address. It checks that only the in-subnet
 * neighbour is kept and that the IP and MAC lists stay the same length. The other pins the
 * behaviour of string.Contains with a StringComparison.
 */
using System;
using Xunit;

namespace IPTool.Tests
{
    /// <summary>The rules that the searches rest on.</summary>
    public class ProgramTests
    {
        [Fact]
        public void ArperKeepsOnlyThePrefixInTheAdaptersSubnet()
        {
            // static neighbour entries on the test adapter: one in its subnet, one in another
            MainFormTests.Run("ip", "neigh replace 10.213.47.40 lladdr 4c:78:97:00:00:40 dev iptest0 nud permanent");
            MainFormTests.Run("ip", "neigh replace 10.213.48.40 lladdr 4c:78:97:00:00:48 dev iptest0 nud permanent");
            try
            {
                // The lists are static and keep entries from earlier calls, so they are cleared
                // first.
                Program.IPlist.Clear();
                Program.MAClist.Clear();
                Program.arper("4c-78-97", "10.213.47.1");
                Assert.Contains("10.213.47.40", Program.IPlist);
                Assert.DoesNotContain("10.213.48.40", Program.IPlist);
                // IPlist and MAClist are matched by position, so the same count is required.
                Assert.Equal(Program.IPlist.Count, Program.MAClist.Count);
            }
            finally
            {
                // Both entries are removed even after a failure, so later neighbour lookups do not
                // see them.
                MainFormTests.Run("ip", "neigh del 10.213.47.40 dev iptest0");
                MainFormTests.Run("ip", "neigh del 10.213.48.40 dev iptest0");
            }
        }

        [Fact]
        public void ContainsRejectsANullSubstringAndAnUndefinedComparison()
        {
            Assert.Throws<ArgumentNullException>(() => "abc".Contains(null, StringComparison.Ordinal));
            // 99 is not a defined StringComparison member, so an ArgumentException is expected.
            Assert.Throws<ArgumentException>(() => "abc".Contains("a", (StringComparison)99));
            Assert.True("4c-78-97-00".Contains("4c-78-97", StringComparison.Ordinal));
        }
    }
}
