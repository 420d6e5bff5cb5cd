/*
 * Loads a translation table from a text file and looks texts up by numeric code. The file's first
 * line holds a bracketed culture name, and each later line is a code and its text separated by §.
 * Every loading and lookup error is swallowed. A failed load leaves whatever was read up to that
 * point, and a failed lookup returns a marker string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
    /// <summary>
    /// Provides functions to manipulate application language files.
    /// </summary>
    public class LangFileUtils
    {
        #region Constants
        /// <summary>
        /// The marker Get returns for a missing, empty or unreadable entry.
        /// </summary>
        private const string NotFound = "#NOT_FOUND#";
        #endregion

        #region Fields
        private string _directory;
        private Dictionary<int, string> _values;
        private CultureInfo _culture;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LangFileUtils"/> class.
        /// </summary>
        public LangFileUtils() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LangFileUtils"/> class for specified 
        /// language files directory.
        /// </summary>
        public LangFileUtils(string directory) =>
            _directory = directory;

        #endregion

        #region Properties

        /// <summary>
        /// True only once at least one entry has been loaded.
        /// </summary>
        public bool IsLoaded => _values != null && _values.Count > 0;

        public CultureInfo Culture
        {
            // Falls back to the current culture until a file has supplied one.
            get { return _culture ?? CultureInfo.CurrentCulture; }
        }

        #endregion

        #region Methods

        public string[] Languages(string ext = "lang")
        {
            try
            {
                // Returns the file names without their extension; any error, such as a missing
                // directory, yields an empty array.
                var languages = Directory.GetFiles(_directory, "*.{0}".FormatArgs(ext)).Select(file => FileUtils.GetFileNameWithoutExtension(new FileInfo(file).Name)).ToArray();
                return languages;
            }
            catch
            {
                return [];
            }
        }

        public void LoadLanguage(string langFileName, string ext = "lang")
        {
            try
            {
                // For example, "en" with the default extension opens "en.lang" in the directory.
                // If the open fails, the earlier table is kept.
                var fi = new FileInfo(Path.Combine(_directory, "{0}.{1}".FormatArgs(langFileName, ext)));
                using StreamReader file = fi.OpenText();

                LoadLanguage(file);
            }
            catch { }
        }
        public void LoadLanguage(StreamReader streamReader)
        {
            try
            {
                // The table is emptied before parsing, so a file that fails on its header leaves
                // no entries.
                _values = [];
                // A header of "[en-US]" becomes "en-US". An unknown name throws and ends loading
                // with an empty table.
                _culture = CultureInfo.GetCultureInfo(streamReader.ReadLine().Remove("[").Remove("]"));

                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    // A line without § throws at index 1, and a repeated code makes Dictionary.Add
                    // throw. Either way loading stops and the entries read before it are kept.
                    // Text after a second § is dropped.
                    int code = line.Split('§')[0].ToInt32();
                    string value = line.Split('§')[1];
                    _values.Add(code, value);
                }
            }
            catch { }
        }

        public string Get(int codice)
        {
            try
            {
                // An unknown code, or a table never loaded, throws and is answered with the
                // marker.
                return _values[codice].IsNullOrEmpty() ? NotFound : _values[codice];
            }
            catch { return NotFound; }
        }
        #endregion
    }
}
