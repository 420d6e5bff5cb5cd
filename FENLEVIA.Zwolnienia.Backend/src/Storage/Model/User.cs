namespace FENLEVIA.Zwolnienia.Backend.Storage.Model
{
    /// <summary>
    /// A local user: the vendor account credentials and the certificate (PFX bytes with its
    /// password). Stored encrypted.
    /// </summary>
    public class User
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string CertificateKey { get; set; }

        public byte[] Certificate { get; set; }

        public string CertificateSubjectName { get; set; }
    }
}
