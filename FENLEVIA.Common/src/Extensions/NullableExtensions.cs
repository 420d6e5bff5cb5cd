/*
 * Wraps a struct in Nullable<T>; FirstOrNull uses this to tell an empty result from a default
 * value.
 */
namespace FENLEVIA.Common.Extensions
{
	public static class NullableExtensions
	{
		public static T? ToNullable<T>(this T x) where T : struct
		{
			return new T?(x);
		}
	}
}
