namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    /// <summary>
    /// Implements the interface with no members of its own.
    /// </summary>
    public class XmlPackageFilePersistor : IXmlPackageFilePersistor
    {
    }
}
