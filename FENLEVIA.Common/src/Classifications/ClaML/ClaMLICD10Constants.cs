/*
 * String values of the kind attributes in ClaML ICD-10 data, for comparing against ClaMLClass.Kind
 * and ClaMLRubric.Kind.
 */
namespace FENLEVIA.Common.Classifications.ClaML
{
    public static class ClaMLICD10Constants
    {
        public static class ClassKinds
        {
            public const string Category = "category";
            public const string Chapter = "chapter";
            public const string Block = "block";
        }
        /// <summary>
        /// Constant names are local aliases, so compare by the string value. For example, Includes
        /// is "inclusion" and Name is "preferred".
        /// </summary>
        public static class RubricKinds
        {
            public const string Includes = "inclusion";
            public const string Excludes = "exclusion";
            public const string Name = "preferred";
            public const string NameLong = "preferredLong";
            public const string Text = "text";
            public const string Definition = "definition";
            public const string Note = "note";
            public const string CodingHint = "coding-hint";
        }
    }
}
