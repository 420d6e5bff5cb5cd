/*
 * ShallowCopy copies readable and writable properties of the static type T, so reference values
 * end up shared; Dump serializes to JSON.
 */
using System.Linq;
using Newtonsoft.Json;

namespace FENLEVIA.Common.Reflection
{
	public static class ReflectionExtensions
	{
		public static void ShallowCopy<T>(this T source, T destination)
		{
			foreach (var p in typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				var valueToCopy = p.GetValue(source);				
				p.SetValue(destination, valueToCopy);
			}
		}

		public static string Dump<T>(this T obj)
		{
			return JsonConvert.SerializeObject(obj);
		}
	}
}
