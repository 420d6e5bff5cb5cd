/*
 * Kinds of payer identifier: Nip, Pesel, or passport.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public enum PayerIdentifierKind
    {
        Nip,
        Pesel,
        Passport
    }
}
