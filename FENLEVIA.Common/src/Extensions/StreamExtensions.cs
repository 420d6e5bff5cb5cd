/*
 * Copies from the current position of the stream to its end into a new byte array.
 */
using System.IO;

namespace FENLEVIA.Common.Extensions
{
	public static class StreamExtensions
	{
		public static byte[] ReadToEnd(this Stream s)
		{
			using var ms = new MemoryStream();
			s.CopyTo(ms);
			return ms.ToArray();
		}
	}
}
