using System;
using System.IO;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Backend;
using Ninject;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

// Ninject loads its extensions through a temporary AppDomain per kernel, which Mono does not
// create safely from parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// A kernel made from BackendModule over a temporary storage path, removed on dispose.
    /// </summary>
    public sealed class BackendKernel : IDisposable
    {
        public string StoragePath { get; }
        public IKernel Kernel { get; }
        public IQueryGateway Queries => Kernel.Get<IQueryGateway>();
        public ICommandGateway Commands => Kernel.Get<ICommandGateway>();

        public BackendKernel(string storagePath = null)
        {
            StoragePath = storagePath ?? NewStoragePath();
            Kernel = new StandardKernel(new BackendModule(StoragePath));
        }

        public static string NewStoragePath()
            => Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Kernel.Dispose();
            if (Directory.Exists(StoragePath))
            {
                Directory.Delete(StoragePath, true);
            }
        }

        /// <summary>
        /// A self-signed RSA certificate with its key, as a password-protected PFX
        /// (CertificateRequest is not supported under Mono).
        /// </summary>
        public static byte[] CreatePfx(string subject, string password)
        {
            var random = new SecureRandom();
            var keyGenerator = new RsaKeyPairGenerator();
            keyGenerator.Init(new KeyGenerationParameters(random, 2048));
            var keys = keyGenerator.GenerateKeyPair();

            var generator = new X509V3CertificateGenerator();
            var name = new X509Name(subject);
            generator.SetSerialNumber(BigInteger.ValueOf(DateTime.Now.Ticks));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(1));
            generator.SetPublicKey(keys.Public);
            var certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));

            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("key", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(certificate) });
            using (var stream = new MemoryStream())
            {
                store.Save(stream, password.ToCharArray(), random);
                return stream.ToArray();
            }
        }
    }
}
