/*
 * Reports the free bytes on the drive that holds a directory, finding the drive from the path's
 * root, so the directory itself need not exist.
 */
using System;
using System.IO;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Drives
{
	public class DriveAvailableSpaceProvider : IDriveAvailableSpaceProvider
	{
		public long GetAvailableSpace(string directoryPath)
		{
			try
			{
				DirectoryInfo pathDirectory = new DirectoryInfo(directoryPath);
				DriveInfo pathDrive = new DriveInfo(pathDirectory.Root.FullName);
				return pathDrive.AvailableFreeSpace;
			}
			catch (Exception e)
			{
				// Any failure, such as an empty or malformed path, is logged and reported as 0
				// free bytes.
				Logger.Log($"ERROR {e}");
				return 0;
			}
		}
	}
}
