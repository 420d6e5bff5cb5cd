/*
 * Groups three string identifiers with private setters. The parameterless constructor leaves each
 * of them null.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedInsuredPayerIdentifier
    {
        public string PlIdentifier { get; private set; }

        public string UbIdentifier { get; private set; }

        public string LkIdentifier { get; private set; }

        public KedInsuredPayerIdentifier()
        {
        }
    }
}
