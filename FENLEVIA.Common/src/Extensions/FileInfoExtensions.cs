/*
 * Name checks on a FileInfo; they return false for a null file and, in NameStartsWith, for a null
 * or empty prefix list.
 */
using System.IO;

namespace FENLEVIA.Common.Extensions
{
    public static class FileInfoExtensions
    {
        public static bool NameStartsWith(this FileInfo? file, params string?[]? prefixes)
        {
            if (file == null)
            {
                return false;
            }
            if (prefixes == null || prefixes.Length == 0)
            {
                return false;
            }
            // A null entry inside prefixes reaches string.StartsWith, which throws
            // ArgumentNullException.
            foreach (var prefix in prefixes)
            {
                if (file.Name.StartsWith(prefix))
                {
                    return true;
                }
            }

            return false;
        }

        public static bool NameEndsWith(this FileInfo? file, string? suffix)
        {
            return file != null && file.Name.EndsWith(suffix);
        }
    }
}
