namespace FENLEVIA.Zwolnienia.Client.UserCreation
{
    /// <summary>
    /// What the user-creation steps collect: the account credentials, then the certificate file and
    /// its password.
    /// </summary>
    public class UserCreationDataCDto
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string CertificatePath { get; set; }
        public string CertificateKey { get; set; }
    }
}
