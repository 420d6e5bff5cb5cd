/*
 * Markup kinds for changelog text, mapped to tag names by ChangelogTags.
 */
namespace EHR.Versioning.Changes
{
    public enum ChangelogTagType
    {
        Bold,
        Italic,
        Underline,
        Strikethrough,
        Url
    }
}
