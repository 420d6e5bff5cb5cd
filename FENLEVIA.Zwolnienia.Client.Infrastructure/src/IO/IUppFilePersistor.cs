/*
 * Contract saving a named document string to a file and returning a bool.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.IO
{
    public interface IUppFilePersistor
    {
        bool SaveFile(string name, string document);
    }
}
