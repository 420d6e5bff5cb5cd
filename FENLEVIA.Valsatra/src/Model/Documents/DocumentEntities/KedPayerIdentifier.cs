/*
 * Holds a payer identifier as a kind and a value. The kind comes either directly or from the
 * service's textual code.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedPayerIdentifier
    {
        public PayerIdentifierKind? Kind { get; private set; }

        public string IdentifierValue { get; private set; }


        public KedPayerIdentifier(PayerIdentifierKind? kind, string value)
        {
            this.Kind = kind;
            this.IdentifierValue = value;
        }

        /// <summary>
        /// The code goes through ToLocalApiPayerIdType. Null or "" gives a null Kind, "1" gives
        /// Nip, and an unknown code gives the enum's zero value.
        /// </summary>
        public KedPayerIdentifier(string kind, string value)
        {
            this.Kind = kind.ToLocalApiPayerIdType();
            this.IdentifierValue = value;
        }

        public override string ToString()
        {
            // Nip with "123" gives "NIP: 123". A null Kind contributes nothing, so the result
            // starts with ": ".
            return this.Kind?.ToReadibleString() + ": " + this.IdentifierValue;
        }


    }
}
