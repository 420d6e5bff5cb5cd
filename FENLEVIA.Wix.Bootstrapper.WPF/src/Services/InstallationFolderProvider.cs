/*
 * Suggests an install folder for a product. It prefers a path stored under the product's registry
 * key and otherwise falls back to a default under Program Files (x86).
 */
using System;
using System.IO;

using Microsoft.Win32;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public class InstallationFolderProvider : IInstallationFolderProvider
	{
		public string SuggestInstallationFolderPath(string productName)
		{
			var previousInstallDir = Registry.GetValue($@"HKEY_LOCAL_MACHINE\SOFTWARE\Contoso Publishing\{productName}", 
					"InstallDirectoryPath", "")
					?.ToString();

			// Registry.GetValue returns null for a missing key and the "" default for a missing
			// value; both, like whitespace, take the fallback.
			if (string.IsNullOrWhiteSpace(previousInstallDir))
			{
				// The fallback is the x86 Program Files folder, then a fixed publisher folder,
				// then the product name.
				return Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), 
					@"Contoso Publishing", 
					productName);
			}

			return previousInstallDir;
		}
	}
}
