/*
 * Reads manifest resources, defaulting to the assembly that called these helpers. AsStream and
 * AsBytes match by suffix and demand exactly one match, while GetEmbededResource needs the full
 * resource name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace FENLEVIA.Common.Reflection
{
	public static class ResourceHelper
	{
		public static Stream AsStream(string resourceName, Assembly? assemb = null)
		{
			var assembly = assemb ?? Assembly.GetCallingAssembly();
			// Suffix matching lets callers omit the namespace prefix, so "data.csv" matches
			// "Some.Namespace.data.csv", but it also makes "a.csv" match "data.csv".
			var resources = assembly.GetManifestResourceNames().Where(x => x.EndsWith(resourceName)).ToList();

			if (resources.Count > 1)
			{
				throw new ArgumentException($"There are too many resources with that name to return only one. In Assembly {assembly.FullName}");
			}
			if (resources.Count == 0)
			{
				throw new ArgumentException($"There are no resources with that name. In Assembly {assembly.FullName}");
			}

			return assembly.GetManifestResourceStream(resources[0]);			
		}

		public static byte[] AsBytes(string resourceName, Assembly? assemb = null)
		{
			var buffer = new byte[16384];
			// Resolved here because, inside AsStream, the calling assembly would be this one
			// rather than the original caller's.
			assemb = assemb ?? Assembly.GetCallingAssembly();
			using (Stream s = AsStream(resourceName, assemb))
			using (MemoryStream ms = new MemoryStream())
			{
				int read;
				while ((read = s.Read(buffer, 0, buffer.Length)) > 0)
				{
					ms.Write(buffer, 0, read);
				}
				return ms.ToArray();
			}
		}

		public static string GetEmbededResource(string resourceName)
		{
			var csvData = "";
			using (var stream = Assembly.GetCallingAssembly().GetManifestResourceStream(resourceName))
			using (var reader = new StreamReader(stream))
			{
				csvData = reader.ReadToEnd();
			}
			return csvData;
		}
	}
}
