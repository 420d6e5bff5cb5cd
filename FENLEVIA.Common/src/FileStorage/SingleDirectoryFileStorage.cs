/*
 * Stores named streams as files in one directory, creating the directory on first write.
 * FindOrStore writes the incoming stream only when no file of that name exists, then returns a new
 * stream opened on the file, so the caller reads back what is on disk. Find returns null and
 * Remove does nothing when the file is absent.
 */
using System.IO;

namespace FENLEVIA.Common.FileStorage
{
	public class SingleDirectoryFileStorage : IFileStorage
	{
		private readonly string _directoryPath;

		public SingleDirectoryFileStorage(string directoryPath)
		{
			_directoryPath = directoryPath;
		}

		public Stream FindOrStore(string name, Stream stream)
		{
			var fullName = Path.Combine(_directoryPath, name);
			if (!File.Exists(fullName))
			{
				if (!Directory.Exists(_directoryPath))
				{
					Directory.CreateDirectory(_directoryPath);
				}

				// CreateNew throws if the file appears between the existence check and this line.
				var fs = new FileStream(fullName, FileMode.CreateNew);
				try
				{
					using (fs)
					{
						CopyStreamBuffered(stream, fs);
					}
				}
				catch
				{
					// Deletes the partial file so that a later call does not find and return a
					// truncated copy.
					File.Delete(fullName);
					throw;
				}
			}

			return new FileStream(fullName, FileMode.Open);
		}

		public static void CopyStreamBuffered(Stream input, Stream output)
		{
			var buffer = new byte[0x10000000];
			int bytesRead;
			while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
			{
				output.Write(buffer, 0, bytesRead);
			}
		}

        public Stream? Find(string name)
        {
			var fullName = Path.Combine(_directoryPath, name);
			if (File.Exists(fullName))
			{
				return new FileStream(fullName, FileMode.Open);
			}
			return null;
        }

        public void Remove(string name)
        {
			var fullName = Path.Combine(_directoryPath, name);
			if (File.Exists(fullName))
			{
				File.Delete(fullName);
			}
        }
    }
}
