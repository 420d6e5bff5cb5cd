using System.IO;

namespace FENLEVIA.Common.FileStorage
{
    /// <summary>
    /// Local file storage for defining file storing behaviour
    /// </summary>
    public interface IFileStorage
    {
        /// <summary>
        /// If existis find, else store file
        /// </summary>
        /// <param name="name">Name of file</param>
        /// <param name="stream">Input stream if file not existing</param>
        Stream FindOrStore(string name, Stream stream);

        /// <summary>
        /// Find file localy without downloading
        /// </summary>
        Stream Find(string name);

        /// <summary>
        /// Remove file
        /// </summary>
        void Remove(string name);

    }
}
