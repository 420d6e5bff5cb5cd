/*
 * Caches one open FileStream per path string until Release disposes it; paths are compared as
 * exact strings, so two spellings of one file get two handles.
 */
using System.Collections.Generic;
using System.IO;

namespace FENLEVIA.Common.Files
{
	public static class GlobalFileHandle
	{
		private static Dictionary<string, FileStream> _handles = new Dictionary<string, FileStream>();

		public static FileStream Get(string path)
		{
			if (_handles.ContainsKey(path))
			{
				return _handles[path];
			}

			// FileShare.Read lets other openers read, but not write, while this handle is held.
			var fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
			_handles.Add(path, fs);
			return fs;
		}

		public static void Release(string path)
		{
			if (_handles.ContainsKey(path))
			{
				_handles[path].Dispose();
				_handles.Remove(path);
			}		
		}
	}
}
