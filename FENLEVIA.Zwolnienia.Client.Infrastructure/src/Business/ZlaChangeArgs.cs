/*
 * Immutable description of a change to a document identified by series and number; by default Many
 * is false and Type is ChangeType.Undefined.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class ZlaChangeArgs
    {
        public string ZlaSerie { get; }
        public string ZlaNumber { get; }
        public bool Many { get; }
        public ChangeType Type { get; }
        
        public ZlaChangeArgs(string zlaSerie, string zlaNumber, bool many = false, ChangeType changeType= ChangeType.Undefined)
        {
            ZlaSerie = zlaSerie;
            ZlaNumber = zlaNumber;
            Many = many;
            Type = changeType;
        }
    }
}
