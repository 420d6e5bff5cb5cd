/*
 * Contract checking a login and password pair and returning a bool.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IMpAccountValidator
    {
        bool Validate(string login, string password);
    }
}
