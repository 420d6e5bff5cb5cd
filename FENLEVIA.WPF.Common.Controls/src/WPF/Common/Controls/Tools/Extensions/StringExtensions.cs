/*
 * Returns true when the path's attributes lack the Directory flag; File.GetAttributes throws for a
 * path that doesn't exist.
 */
using System.IO;

namespace FENLEVIA.WPF.Common.Controls.Tools.Extensions
{
    public static class StringExtensions
    {
        public static bool IsFilePath(this string path)
        {
            FileAttributes attributes = File.GetAttributes(path);
            return !attributes.HasFlag(FileAttributes.Directory);
        }
    }
}
