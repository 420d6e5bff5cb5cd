/*
 * Maps each changelog markup kind to the short tag name written inside angle brackets, as the
 * embedded changelog heading does with the bold tag.
 */
using System.Collections.Generic;

namespace EHR.Versioning.Changes
{
    public static class ChangelogTags
    {
        private static readonly Dictionary<ChangelogTagType, string> TagsDict =
            new Dictionary<ChangelogTagType, string>
            {
                {ChangelogTagType.Bold, "b"},
                {ChangelogTagType.Italic, "i"},
                {ChangelogTagType.Underline, "u"},
                {ChangelogTagType.Strikethrough, "s"},
                {ChangelogTagType.Url, "url"},
            };

        /// <summary>
        /// Throws KeyNotFoundException for any value missing from the table, such as a cast
        /// integer.
        /// </summary>
        public static string GetTag(ChangelogTagType tagType) => TagsDict[tagType];

        public static Dictionary<ChangelogTagType, string> GetAllTags() => TagsDict;
    }
}
