/*
 * Supplies changelog text for the running build and for a locally staged update. Both read plain
 * files from disk. The current-version text falls back to a resource embedded in the assembly that
 * defines EhrVersion. Subclasses supply only the update file path, and each method returns null
 * when no source is found.
 */
using System.IO;
using System.Reflection;
using System.Text;

namespace EHR.Versioning.Changes
{
    public abstract class BaseChangelogProvider : IChangelogProvider
    {
        protected abstract string LocalUpdateChangelogFilePath { get; }

        public string ProvideCurrentVersionChangelog()
        {
            // The relative path resolves against the process's current working directory, not the
            // assembly folder.
            const string currentChangelogFilePath = "changelog.txt";

            return GetChangelogContent(currentChangelogFilePath) ?? GetEmbeddedChangelogContent();
        }

        public string ProvideLocalUpdateChangelog() => GetChangelogContent(LocalUpdateChangelogFilePath);

        private string GetChangelogContent(string changelogFilePath)
        {
            if (!File.Exists(changelogFilePath))
            {
                return null;
            }

            return File.ReadAllText(changelogFilePath);
        }

        private string GetEmbeddedChangelogContent()
        {
            const string embeddedChangelogPath = "EHR.Versioning.changelog.txt";

            var builder = new StringBuilder();
            builder.AppendLine($"<{ChangelogTags.GetTag(ChangelogTagType.Bold)}>{CurrentEhrVersionProvider.CurrentEhrVersion.VersionString}</{ChangelogTags.GetTag(ChangelogTagType.Bold)}>");

            using (var resource = Assembly.GetAssembly(typeof(EhrVersion)).GetManifestResourceStream(embeddedChangelogPath))
            {
                // Returning here drops the heading already built, so a missing resource gives null
                // rather than a bare heading.
                if (resource == null)
                {
                    return null;
                }

                using (var reader = new StreamReader(resource))
                {
                    builder.AppendLine(reader.ReadToEnd());
                }
            }

            return builder.ToString();
        }
    }
}
