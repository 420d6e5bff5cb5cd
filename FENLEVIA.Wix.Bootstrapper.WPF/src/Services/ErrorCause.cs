namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
    /// <summary>
    /// The coarse cause of an installation error shown in the summary.
    /// </summary>
    public enum ErrorCause
    {
        Unknown,
        ElevatedCredentialsRequired,
        HttpAuthentication,
        Installer
    }
}
