/*
 * Contract returning an array of document id strings for a requested count.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IZlaDocumentIdsProvider
    {
        string[] Get(int count);
    }
}
