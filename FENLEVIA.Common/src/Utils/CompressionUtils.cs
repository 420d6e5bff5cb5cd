/*
 * Gzip-compresses and decompresses whole files or byte arrays through stream copies, exposed as
 * extension methods.
 */
using System.IO;
using System.IO.Compression;

namespace FENLEVIA.Common.Utils
{
  public static class CompressionUtils
  {
    public static void Zip(this FileInfo sourceFile, string outputFilePath)
    {
      // FileMode.Create makes a new output file or truncates an existing one.
      using (Stream source = sourceFile.OpenRead())
      using (Stream target = File.Open(outputFilePath, FileMode.Create))
      using (var compressor = new GZipStream(target, CompressionMode.Compress))
        source.CopyTo(compressor);
    }

    public static byte[] Zip(this byte[] data)
    {
      using (MemoryStream sourceStream = new MemoryStream(data))
      using (MemoryStream targetStream = new MemoryStream())
      {
        // The true flag keeps targetStream open when the compressor is disposed. Disposing the
        // compressor writes the final gzip data, so the inner using must end before ToArray is
        // called.
        using (var compressor = new GZipStream(targetStream, CompressionMode.Compress, true))
          sourceStream.CopyTo(compressor);

        var result = targetStream.ToArray();
        return result;
      }
    }

    public static void Unzip(this FileInfo sourceFile, string outputFilePath)
    {
      using (Stream source = sourceFile.OpenRead())
      using (Stream target = File.Open(outputFilePath, FileMode.Create))
      using (var compressor = new GZipStream(source, CompressionMode.Decompress))
        compressor.CopyTo(target);
    }

    public static byte[] Unzip(this byte[] data)
    {
      using (MemoryStream sourceStream = new MemoryStream(data))
      using (MemoryStream targetStream = new MemoryStream())
      using (var compressor = new GZipStream(sourceStream, CompressionMode.Decompress))
      {
        // CopyTo reads the decompressed stream to its end, so the whole result is in memory before
        // ToArray.
        compressor.CopyTo(targetStream);

        var result = targetStream.ToArray();
        return result;
      }
    }
  }
}
