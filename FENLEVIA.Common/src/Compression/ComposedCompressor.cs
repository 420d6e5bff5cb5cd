/*
 * Chains several compressors. Compression passes the bytes through them in the given order, each
 * one taking the previous output, and decompression runs them in reverse so the last step applied
 * is undone first. Stream input is first read fully into a byte array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FENLEVIA.Common.Compression
{
    public class ComposedCompressor : ISingleFileCompressor
    {
        private readonly ISingleFileCompressor[] _compressors;

        public ComposedCompressor(params ISingleFileCompressor[] compressors)
        {
            _compressors = compressors;
        }

        public byte[] Compress(Stream inputStream)
        {
            var content = ReadFully(inputStream);
            return Compress(content);
        }

        public byte[] Compress(byte[] input)
        {
            // With no compressors the input comes back unchanged.
            foreach(var compressor in _compressors)
            {
                input = compressor.Compress(input);
            }
            return input;
        }

        public byte[] Decompress(Stream inputStream)
        {
            var content = ReadFully(inputStream);
            return Decompress(content);
        }

        public byte[] Decompress(byte[] input)
        {
            // Enumerable.Reverse yields a reversed sequence without reordering the stored array.
            foreach (var compressor in Enumerable.Reverse(_compressors))
            {
                input = compressor.Decompress(input);
            }
            return input;
        }

        private byte[] ReadFully(Stream s)
        {
            using (var MemoryStream = new MemoryStream())
            {
                s.CopyTo(MemoryStream);
                return MemoryStream.ToArray();
            }
        }
    }
}
