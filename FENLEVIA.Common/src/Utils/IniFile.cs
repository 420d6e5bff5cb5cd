/*
 * Reads and writes INI values in one file through the Win32 profile string functions, each call
 * going to the file with no caching.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace FENLEVIA.Common.Utils
{
    public class IniFile
    {
        /// <summary>
        /// Buffer capacity in characters; longer values come back truncated.
        /// </summary>
        private const int MaxValueLength = 1023;
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string filePath);
        private string _filePath;
        public IniFile(string filePath)
        {
            _filePath = filePath;
        }
        public bool Exists(string section, string key)
        {
            // A key whose stored value is exactly the sentinel text reads as absent.
            var result = Read(section, key, "##NOTFOUND##") != "##NOTFOUND##";
            return result;
        }

        public void Write(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, _filePath);
        }

        public string Read(string section, string key)
        {
            var result = Read(section, key, string.Empty);
            return result;
        }

        public string Read(string section, string key, string defaultValue)
        {
            var result = new StringBuilder(MaxValueLength);
            var length = GetPrivateProfileString(section, key, defaultValue, result, result.Capacity, _filePath);
            // The call returns the count of characters copied, which cuts the buffer down to the
            // value.
            return result.ToString().Left(length);
        }
    }
}
