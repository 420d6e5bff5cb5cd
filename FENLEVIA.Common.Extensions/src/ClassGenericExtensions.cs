/*
 * Wraps a reference in an array, empty when it is null.
 */
namespace FENLEVIA.Common.Extensions
{
    public static class ClassGenericExtensions
    {
        public static T[] SingleToArray<T>(this T entry) where T : class
        { if (entry == null) return new T[0]; else return new T[] { entry }; }
    }
}
