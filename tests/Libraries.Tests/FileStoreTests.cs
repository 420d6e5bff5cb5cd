/*
 * Tests the plain and encrypted generic file stores on a unique temporary root, which Dispose
 * deletes. The plain store reports empty, reads a stored record back and gives null for a missing
 * key. The encrypted store writes no readable name and reads back with its own key and salt. It
 * throws CryptographicException under another key, and FileNotFoundException for a missing key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using FENLEVIA.FileStore;
using Xunit;

namespace Libraries.Tests
{
    public class FileStoreTests : IDisposable
    {
        public class Record
        {
            public string Name { get; set; }
            public byte[] Secret { get; set; }
        }

        private static readonly string _salt = Convert.ToBase64String(new byte[16] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 });
        private readonly string _root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(_root, true);

        [Fact]
        public void PlainStoreReadsBackAndGivesNullForMissingEntry()
        {
            var store = new GenericFileStore<Record>(new FileStoreParameters(_root));
            Assert.True(store.IsEmpty());

            store.Store("a", new Record { Name = "Kowalski", Secret = new byte[] { 7, 8 } });

            Assert.False(store.IsEmpty());
            Assert.Equal(new byte[] { 7, 8 }, store.Get("a").Secret);
            Assert.Null(store.Get("missing"));
        }

        [Fact]
        public void EncryptedStoreReadsBackWithItsKeyOnly()
        {
            var store = new GenericEncryptedFileStore<Record>(new EncryptedFileStoreParameters(_root, "key", _salt));
            store.Store("a", new Record { Name = "Kowalski" });

            // The entry is a file under a folder named after the record type, here Record/a. Its
            // text must not contain the stored name.
            Assert.DoesNotContain("Kowalski", File.ReadAllText(Path.Combine(_root, nameof(Record), "a")));
            Assert.Equal("Kowalski", store.Get("a").Name);

            var otherKey = new GenericEncryptedFileStore<Record>(new EncryptedFileStoreParameters(_root, "other", _salt));
            Assert.Throws<CryptographicException>(() => otherKey.Get("a"));
            Assert.Throws<FileNotFoundException>(() => store.Get("missing"));
        }
    }
}
