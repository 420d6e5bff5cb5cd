/*
 * Saves models unencrypted as UTF-8 text files named by id, and Store overwrites any earlier file
 * for that id.
 */
using System.IO;
using System.Text;
using FENLEVIA.Encryption.Service;

namespace FENLEVIA.FileStore
{
	public class GenericFileStore<TModel> : AbstractFileStore<TModel>
	{
		private readonly FileStoreParameters _parameters;

		public GenericFileStore(FileStoreParameters parameters, string storageDirectory = null) :
			base(parameters?.DirectoryName, storageDirectory)
		{
			_parameters = parameters;
		}

		public void Store(string id, TModel model)
		{
			var modelString = new Serializer().SerializeString(model);

			File.WriteAllText(GetEntityPath(id), modelString, Encoding.UTF8);
		}

		public TModel Get(string id)
		{
			var path = GetEntityPath(id);
			// A missing file gives default(TModel), which is null for reference types, instead of
			// an exception.
			if (!File.Exists(path))
			{
				return default(TModel);
			}

			var modelString = File.ReadAllText(path, Encoding.UTF8);
			return new Serializer().DeserializeString<TModel>(modelString);
		}
	}
}
