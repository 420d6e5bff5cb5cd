/*
 * Lists change kinds; ZlaCanceller reports Removal and ZlaIssuer reports Created.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public enum ChangeType
    {
        Undefined = 0,
        Removal = 1,
        Created = 2
    }
}
