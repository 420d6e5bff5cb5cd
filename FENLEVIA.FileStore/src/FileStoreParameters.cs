/*
 * Holders passed to the store constructors: the directory name for both stores, plus the key and
 * salt the encrypted store uses.
 */
namespace FENLEVIA.FileStore
{
	public class FileStoreParameters
	{
		public string DirectoryName { get; }

		public FileStoreParameters(string dir)
		{
			DirectoryName = dir;
		}
	}

	public class EncryptedFileStoreParameters : FileStoreParameters
	{
		public string EncryptionKey { get; }
		public string Salt { get; }

		public EncryptedFileStoreParameters(string dir, string key, string salt) : base(dir)
		{
			EncryptionKey = key;
			Salt = salt;
		}
	}
}
