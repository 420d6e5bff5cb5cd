namespace FENLEVIA.Zwolnienia.Backend.Storage.Model
{
    /// <summary>
    /// Stored address of the insurer's service and of the proxy in front of it (null: none).
    /// </summary>
    public class ProxySettings
    {
        public string ServiceUrl { get; set; }

        public string ProxyUrl { get; set; }
    }
}
