/*
 * Wraps a single payer identifier built from a kind and a value. ToString delegates to it.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedPayer
    {
        public KedPayerIdentifier PayerId { get; private set; }

        /// <summary>
        /// A null kind is accepted and kept as null.
        /// </summary>
        public KedPayer(PayerIdentifierKind? kind, string value)
        {
            this.PayerId = new KedPayerIdentifier(kind, value);
        }


        public override string ToString()
        {
            return this.PayerId?.ToString();
        }
    }
}
