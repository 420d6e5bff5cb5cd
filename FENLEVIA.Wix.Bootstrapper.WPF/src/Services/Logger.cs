/*
 * Appends timestamped text to two log files in the user's temp folder, one for general messages
 * and one for MSI messages, and swallows write errors.
 */
using System;
using System.IO;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public static class Logger
	{
		private static bool _isInitialized = false;
		private static string _logFilePath;
		private static string _msiLogFilePath;

		/// <summary>
		/// Runs lazily on the first Log or LogMsiMessage call. Both file names share that moment's
		/// timestamp to the second, so the two logs of one run pair up.
		/// </summary>
		private static void Initialize()
		{
			if (_isInitialized)
				return;

			var now = DateTime.Now;
			var tempFolderPath = Path.GetTempPath();
			_logFilePath = Path.Combine(tempFolderPath, $"empendium_install_{now:yyyy-MM-dd-HH_mm_ss}.log");
			_msiLogFilePath = Path.Combine(tempFolderPath, $"empendium_install_msi_{now:yyyy-MM-dd-HH_mm_ss}.log");
			_isInitialized = true;
		}

		public static void Log(string text)
		{
			if (!_isInitialized)
				Initialize();
	
			LogToFile(_logFilePath, text);
		}

		public static void LogMsiMessage(string text)
		{
			if (!_isInitialized)
				Initialize();

			LogToFile(_msiLogFilePath, text);
		}

		private static void LogToFile(string logFilePath, string text)
		{
			try
			{
				// Each entry is a bracketed general-format local time, then the text, then two
				// newlines, which leaves a blank line between entries.
				var timeline = $"[{DateTime.Now:G}] {text}\n\n";
				File.AppendAllText(logFilePath, timeline);
			}
			catch { }
		}
	}
}
