/*
 * Provides two compressors. The GZip one works in both directions on bytes or streams, while the
 * zip one can only decompress, returning the contents of an archive's first entry. Each byte-array
 * overload wraps its input in a MemoryStream and delegates to the stream overload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FENLEVIA.Common.Compression
{
    /// <summary>
    /// Thrown by SingleZipFileCompressor.Decompress when the archive holds no entries.
    /// </summary>
    public class EmptyArchiveException : Exception
    { }

    public class GZipCompressor : ISingleFileCompressor
    {
        public byte[] Decompress(byte[] input)
        {
            var result = new byte[]{ };
            using(var ms = new MemoryStream(input))
            {
                result = Decompress(ms);
            }
            return result;
        }

        public byte[] Compress(byte[] input)
        {
            var result = new byte[]{ };
            using (var ms = new MemoryStream(input))
            {
                result = Compress(ms);
            }
            return result;
        }

        public byte[] Decompress(Stream inputStream)
        {
            var result = new byte[]{ };
            using(var outputStream = new MemoryStream())
            using(var compressedStream = new System.IO.Compression.GZipStream(inputStream, System.IO.Compression.CompressionMode.Decompress))
            {
                compressedStream.CopyTo(outputStream);
                result = outputStream.ToArray();
            }
            return result;
        }

        public byte[] Compress(Stream inputStream)
        {
            var result = new byte[]{ };
            using(var outputStream = new MemoryStream())
            {
                // The GZipStream must be disposed before ToArray so that it writes its final block
                // and footer into outputStream. ToArray still works after that dispose has closed
                // the MemoryStream.
                using (var compressedStream = new System.IO.Compression.GZipStream(outputStream, System.IO.Compression.CompressionMode.Compress))
                {
                    inputStream.CopyTo(compressedStream);
                }
                result = outputStream.ToArray();
            }
            return result;
        }
    }
    
    public class SingleZipFileCompressor : ISingleFileCompressor
    {
        public byte[] Compress(Stream inputStream)
        {
            // Compression always throws here, because a zip entry needs a name that this interface
            // does not supply.
            throw new InvalidOperationException("cant compress file througth singlefilecompressor interface. inner filename needed");
        }

        public byte[] Compress(byte[] input)
        {
            throw new InvalidOperationException("cant compress file througth singlefilecompressor interface. inner filename needed");
        }

        public byte[] Decompress(Stream inputStream)
        {
            using (var archive = new System.IO.Compression.ZipArchive(inputStream, System.IO.Compression.ZipArchiveMode.Read))
            {
                // Only the first entry is read, and any later entries are ignored.
                var entry = archive.Entries.FirstOrDefault();
                if (entry == null)
                {
                    throw new EmptyArchiveException();
                }

                using (var decompressed = entry.Open())
                {
                    using (var decompressedMS = new MemoryStream())
                    {
                        decompressed.CopyTo(decompressedMS);
                        return decompressedMS.ToArray();
                    }
                }
            }
        }

        public byte[] Decompress(byte[] input)
        {
            var result = new byte[] { };
            using (var ms = new MemoryStream(input))
            {
                result = Decompress(ms);
            }
            return result;
        }
    }
}
