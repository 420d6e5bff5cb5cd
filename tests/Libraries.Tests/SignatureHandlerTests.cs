/*
 * Signs a short UTF-8 payload with a freshly generated RSA key pair. It then checks the signature
 * twice: with the platform's own RSA verification over SHA-256, and with the handler's validation,
 * which must also reject a different payload.
 */
using System.Security.Cryptography;
using System.Text;
using FENLEVIA.Encryption.Service.Asymmetric;
using Xunit;

namespace Libraries.Tests
{
    public class SignatureHandlerTests
    {
        [Fact]
        public void Signature_IsMadeOverSha256AndRefusesChangedData()
        {
            var keys = new RsaKeysPairGenerator().Generate();
            var handler = new RsaSignatureHandler();
            var data = Encoding.UTF8.GetBytes("Kowalski");

            var signature = handler.Sign(data, keys.PrivateKey);

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(keys.PublicKey);
                // VerifyData on RSACryptoServiceProvider checks PKCS#1 v1.5 padding, so passing
                // here ties the handler's output to that scheme over a SHA-256 digest.
                Assert.True(rsa.VerifyData(data, new SHA256CryptoServiceProvider(), signature));
            }
            Assert.True(handler.ValidateSignature(data, signature, keys.PublicKey));
            Assert.False(handler.ValidateSignature(Encoding.UTF8.GetBytes("Nowak"), signature, keys.PublicKey));
        }
    }
}
