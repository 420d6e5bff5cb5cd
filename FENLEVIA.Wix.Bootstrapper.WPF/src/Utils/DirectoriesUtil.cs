/*
 * Checks whether a directory has no top-level files or subdirectories, optionally ignoring one
 * entry given by its full path.
 */
using System.IO;
using System.Linq;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Utils
{
	public static class DirectoriesUtil
	{
		public static bool IsDirectoryEmpty(string dirPath, string omitPath = null)
		{
			// A missing directory counts as empty.
			if (!Directory.Exists(dirPath))
			{
				return true;
			}

			var directoryInfo = new DirectoryInfo(dirPath);
			// omitPath is matched by exact, case-sensitive full path; if only that entry is
			// present, both counts are 0 and the result is true.
			int filesCount = directoryInfo.GetFiles().Count(x => x.FullName != omitPath);
			int directoriesCount = directoryInfo.GetDirectories().Count(x => x.FullName != omitPath);
			return (filesCount + directoriesCount) <= 0;
		}
	}
}
