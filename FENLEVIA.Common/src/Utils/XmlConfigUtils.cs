/*
 * Stores string key/value pairs in an XML file whose root <configs> holds <config key="…"
 * value="…"/> elements. Each public method first calls FileValidation, then reloads the file from
 * disk, so nothing is cached between calls and other writers' changes are seen. Writes are saved
 * at once.
 */
using System.IO;
using System.Xml;

namespace FENLEVIA.Common.Utils
{
    public class XmlConfigUtils
    {
        public XmlConfigUtils(string configFilePath)
            : this(configFilePath, "config.xml")
        {
        }
        public XmlConfigUtils(string configFilePath, string fileName)
        {
            // The constructor taking only a path uses "config.xml" in that directory.
            ConfigFilePath = Path.Combine(configFilePath, fileName);
        }

        public string ConfigFilePath { get; private set; }

        /// <summary>
        /// Builds an empty &lt;configs&gt; document. It is saved when the file is missing, and it
        /// overwrites an existing file whose root has another name, which discards that file's
        /// contents.
        /// </summary>
        private void FileValidation()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("configs");
            doc.AppendChild(root);

            if (!File.Exists(ConfigFilePath))
                doc.Save(ConfigFilePath);

            // With XmlResolver set to null, external resources referenced by the file are not
            // resolved on load.
            XmlDocument file = new XmlDocument { XmlResolver = null };
            file.Load(ConfigFilePath);
            if (file.DocumentElement.Name != "configs")
                doc.Save(ConfigFilePath);
        }

        private static XmlNode SelectConfig(XmlDocument doc, string key)
        {
            // A null key is treated as empty, so it matches an element with key="". When keys are
            // duplicated, the first matching element is used.
            key = key ?? string.Empty;
            foreach (XmlNode node in doc.SelectNodes("/configs/config"))
                if (node.Attributes?["key"]?.Value == key)
                    return node;

            return null;
        }

        /// <summary>Write config if not exist</summary>
        public void AddDefaultConfig(string key, string value)
        {
            // Validates, then HasConfig and WriteConfig each validate and reload the file again.
            // An existing value is never overwritten.
            FileValidation();

            if (!HasConfig(key))
                WriteConfig(key, value);
        }
        /// <summary>Write config</summary>
        public void WriteConfig(string key, string value)
        {
            FileValidation();

            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(ConfigFilePath);
            XmlNode child = SelectConfig(doc, key);
            if (child != null)
            {
                // An existing key keeps its element and position; only its value attribute
                // changes.
                child.Attributes["value"].Value = value;
            }
            else
            {
                XmlElement newEl = doc.CreateElement("config");
                newEl.SetAttribute("key", key);
                newEl.SetAttribute("value", value);
                // A new key is appended as the last child of the root.
                doc.SelectSingleNode("/configs").AppendChild(newEl);
            }
            doc.Save(ConfigFilePath);
        }
        /// <summary>Read config</summary>
        public string ReadConfig(string key)
        {
            FileValidation();

            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(ConfigFilePath);
            XmlNode child = SelectConfig(doc, key);
            if (child != null)
                return child.Attributes["value"].Value;

            return null;
        }
        /// <summary>Check if key exist in xml</summary>
        public bool HasConfig(string key)
        {
            FileValidation();

            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(ConfigFilePath);
            // Only the key is checked; the value attribute is not read here.
            XmlNode child = SelectConfig(doc, key);
            if (child != null)
                return true;

            return false;
        }
    }
}
