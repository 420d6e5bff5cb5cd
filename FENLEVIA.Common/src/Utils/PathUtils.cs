/*
 * Compares file and directory paths by their resolved full paths, ignoring case, and tells whether
 * a path is on a network drive.
 */
using System;
using System.IO;

namespace FENLEVIA.Common.Utils;

/// <summary>
///     File and directory path utilities
/// </summary>
public static class PathUtils
{
    #region NullableEquals

    /// <summary>
    /// Two nulls are equal and a single null is not; two instances go to the full-name comparison.
    /// </summary>
    public static bool NullableEquals (FileInfo? path1, FileInfo? path2)
    {
        var result =
            (path1 == null && path2 == null) ||
            (path1 != null && path2 != null && Equals (path1, path2));
        return result;
    }

    public static bool Equals (FileInfo path1, FileInfo path2)
    {
        var result = Equals (path1.FullName, path2.FullName);
        return result;
    }

    public static bool NullableEquals (DirectoryInfo? path1, DirectoryInfo? path2)
    {
        var result =
            (path1 == null && path2 == null) ||
            (path1 != null && path2 != null && Equals (path1, path2));
        return result;
    }

    public static bool Equals (DirectoryInfo path1, DirectoryInfo path2)
    {
        var result = Equals (path1.FullName, path2.FullName);
        return result;
    }

    /// <summary>
    /// Null or empty input is never equal, even when both are empty. Both paths are resolved
    /// against the current directory and trailing backslashes are trimmed, so C:\Data\ and c:\data
    /// compare equal.
    /// </summary>
    public static bool Equals (string? path1, string? path2)
    {
        if (StringUtils.IsNullOrEmpty (path1) || StringUtils.IsNullOrEmpty (path2)) return false;

        path1 = StringUtils.TrimEnd (Path.GetFullPath (path1!), "\\");
        path2 = StringUtils.TrimEnd (Path.GetFullPath (path2!), "\\");
        var result = string.Equals (path1, path2, StringComparison.OrdinalIgnoreCase);
        return result;
    }

    #endregion

    #region IsNetworkPath

    /// <summary>
    ///     Determined whether the given path is a network or a local disk
    /// </summary>
    /// <param name="path">The path to check</param>
    /// <returns>True if the path is a network path</returns>
    public static bool IsNetworkPath (this string path)
    {
        var result = true;
        // Paths starting with a slash or a backslash, including UNC paths such as \\server\share,
        // count as network without a drive lookup. For other paths, the drive type of the resolved
        // root decides.
        if (!path.StartsWith ("/") && !path.StartsWith ("\\"))
        {
            var root = Path.GetPathRoot (Path.GetFullPath (path));
            var drive = new DriveInfo (root);
            result = drive.DriveType == DriveType.Network;
        }

        return result;
    }

    #endregion
}
