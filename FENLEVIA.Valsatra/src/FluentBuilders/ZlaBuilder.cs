/*
 * Hands out builders for four document kinds: ZLA pairs, AZLA, UZLA and single ZLA. Each call
 * returns a fresh instance. Only the single-ZLA method lets the caller pick the document type,
 * which defaults to Original.
 */
using FENLEVIA.Valsatra.FluentBuilders.Builders;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.FluentBuilders
{
    public class ZlaBuilder : IZlaBuilder
    {
        public IZusZlaPairBuilder CreateNewZusZlaPair()
        {
            return new ZusZlaPairBuilder(null, null);
        }

        public IZusAzlaBuilder CreateNewAZla(string documentSerie,string documentNumber)
        {
            return new ZusAzlaBuilder(documentSerie,documentNumber);
        }

        public IZusUzlaBuilder CreateNewUZla()
        {
            return new ZusUzlaBuilder();
        }

        public IZusZlaBuilder CreateZusZla(string documentSerie, string documentNumber, ZusZlaDocumentType type = ZusZlaDocumentType.Original)
        {
            return new ZusZlaBuilder(new KedZlaIdentifier(documentSerie, documentNumber, type));
        }
    }
}
