using System.IO;

namespace FENLEVIA.Common.Compression
{
    /// <summary>
    /// Compressor that compresses and decompresses one file at a time.
    /// </summary>
    public interface ISingleFileCompressor
    {
        /// <summary>
        /// Byte and stream overloads are expected to give the same result for the same data.
        /// </summary>
        byte[] Decompress(byte[] input);
        byte[] Decompress(Stream inputStream);

        byte[] Compress(byte[] input);
        byte[] Compress(Stream inputStream);
    }
}
