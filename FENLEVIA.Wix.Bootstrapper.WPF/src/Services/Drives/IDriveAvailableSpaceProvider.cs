/*
 * Contract returning the free space available for a directory's path as a long.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Drives
{
	public interface IDriveAvailableSpaceProvider
	{
		long GetAvailableSpace(string directoryPath);
	}
}
