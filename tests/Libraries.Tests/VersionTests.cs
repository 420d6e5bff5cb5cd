/*
 * Checks that a string of four dot-separated numbers parses into a version that compares part by
 * part, and that malformed strings give null.
 */
using Mp.Zwolnienia.Versioning;
using Xunit;

namespace Libraries.Tests
{
    public class VersionTests
    {
        [Fact]
        public void VersionsParseAndCompareByPartsInOrder()
        {
            var version = "1.10.2.3".ToValsatraVersion();

            Assert.Equal(10, version.Minor);
            // Minor part 10 beats 9 although "10" sorts before "9" as text, so each part is
            // compared as a number, earlier parts first.
            Assert.True(version > "1.9.99.99".ToValsatraVersion());
            Assert.True(version < "1.10.3.0".ToValsatraVersion());
            Assert.Equal(version, new ValsatraVersion("1.10.2.3"));
            Assert.True(version > null);
        }

        [Fact]
        public void InvalidVersionStringsGiveNoVersion()
        {
            // Exactly four numeric parts are needed: three parts, a non-numeric part or blank text
            // give null instead of throwing.
            Assert.Null("1.2.3".ToValsatraVersion());
            Assert.Null("1.2.x.4".ToValsatraVersion());
            Assert.Null(" ".ToValsatraVersion());
            Assert.False("".IsValidValsatraVersionString());
            Assert.True("1.2.3.4".IsValidValsatraVersionString());
        }
    }
}
