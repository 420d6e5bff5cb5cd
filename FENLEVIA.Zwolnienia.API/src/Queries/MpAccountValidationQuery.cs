/*
 * Query with no data that answers with a bool; ValidateMpCredentialsQuery is the variant that
 * carries credentials.
 */
namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class MpAccountValidationQuery : ICqrsQuery<bool>
    {
        public MpAccountValidationQuery()
        {
        }
    }
}
