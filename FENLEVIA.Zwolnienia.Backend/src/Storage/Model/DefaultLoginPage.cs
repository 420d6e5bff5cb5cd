namespace FENLEVIA.Zwolnienia.Backend.Storage.Model
{
    /// <summary>
    /// The login shown first on the login page.
    /// </summary>
    public class DefaultLoginPage
    {
        public string Login { get; set; }
    }
}
