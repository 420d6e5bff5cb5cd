/*
 * Parses a string as an EhrVersion, giving null for blank or malformed input instead of throwing.
 */
namespace EHR.Versioning
{
    public static class StringExtensions
    {
        public static EhrVersion ToEhrVersion(this string str) => EhrVersion.FromVersionString(str);
    }
}
