/*
 * Contract choosing a file, optionally with a filter, and returning its path as a string.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.IO
{
    public interface IFileOpener
    {
        string Open(string filter = null);
    }
}
