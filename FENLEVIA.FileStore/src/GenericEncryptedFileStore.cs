/*
 * Saves models as encrypted text files: Store serializes, encrypts and writes, while Get reads,
 * decrypts and deserializes using the same derived key and salt.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using FENLEVIA.Encryption.Extensions;
using FENLEVIA.Encryption.Service;
using FENLEVIA.Encryption.Service.Symmetric;

namespace FENLEVIA.FileStore
{
	public class GenericEncryptedFileStore<TModel> : AbstractFileStore<TModel>
	{
		private readonly EncryptedFileStoreParameters _parameters;

		public GenericEncryptedFileStore(EncryptedFileStoreParameters parameters, string storageDirectory = null) :
			base(parameters?.DirectoryName, storageDirectory)
		{
			_parameters = parameters;
		}

		public void Store(string id, TModel model)
		{
			var key = GetShaKey(_parameters.EncryptionKey);
			var modelString = new Serializer().SerializeString(model);
			var cipherText = new AesSymmetricEncryption().Encrypt(modelString, key, _parameters.Salt);

			File.WriteAllText(GetEntityPath(id), cipherText, Encoding.UTF8);
		}

		public TModel Get(string id)
		{
			var key = GetShaKey(_parameters.EncryptionKey);
			// There is no existence check here, so a missing id raises the exception from
			// File.ReadAllText.
			var cipherText = File.ReadAllText(GetEntityPath(id), Encoding.UTF8);
			var modelString = new AesSymmetricEncryption().Decrypt(cipherText, key, _parameters.Salt);

			return new Serializer().DeserializeString<TModel>(modelString);
		}

		/// <summary>
		/// Hashes the UTF-8 bytes of the configured key with SHA-256, so Store and Get derive the
		/// same key from one setting.
		/// </summary>
		private string GetShaKey(string key)
		{
			var encoding = Encoding.UTF8;
			SHA256 sha256 = new SHA256CryptoServiceProvider();
			byte[] result = sha256.ComputeHash(encoding.GetBytes(key));
			return result.ToBase64String();
		}
	}
}
