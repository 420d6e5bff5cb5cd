/*
 * Gives each model type its own directory, built as storage directory, then relative path, then
 * the type name (for example data/store/Customer), creating each missing level; subclasses map an
 * id to a file inside it.
 */
using System;
using System.IO;
using System.Linq;

namespace FENLEVIA.FileStore
{
	public abstract class AbstractFileStore<TModel>
	{
		protected readonly string _storagePath;

		public AbstractFileStore(string storagePath, string storageDirectory)
		{
			// Runs in the constructor, so the directories exist before any store or read call.
			_storagePath = AssureStoragePath(storagePath, storageDirectory);
		}

		protected string AssureStoragePath(string relativePath, string storageDirectory)
		{
			if (string.IsNullOrWhiteSpace(relativePath))
			{
				throw new ArgumentNullException("storage path");
			}

			var dirName = string.IsNullOrWhiteSpace(storageDirectory) ? relativePath : Path.Combine(storageDirectory, relativePath);

			ValidatePath(dirName);

			var path = Path.Combine(dirName, typeof(TModel).Name);

			ValidatePath(path);

			return path;
		}

		public bool IsEmpty()
		{
			// Only files count, so a directory holding only subdirectories still reports empty.
			return !Directory.GetFiles(_storagePath).Any();
		}

		protected string GetEntityPath(string id)
		{
			return Path.Combine(_storagePath, id);
		}

		protected void ValidatePath(string directoryName)
		{
			if (!Directory.Exists(directoryName))
			{
				Directory.CreateDirectory(directoryName);
			}
		}
	}
}
