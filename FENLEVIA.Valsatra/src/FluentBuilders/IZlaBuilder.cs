/*
 * Starts a new builder for each document kind; AZLA and ZLA take their series and number up front.
 */
using FENLEVIA.Valsatra.FluentBuilders.Builders;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.FluentBuilders
{
    public interface IZlaBuilder
    {
        IZusZlaPairBuilder CreateNewZusZlaPair();

        IZusAzlaBuilder CreateNewAZla(string documentSerie, string documentNumber);

        IZusUzlaBuilder CreateNewUZla();

        /// <summary>
        /// type defaults to Original.
        /// </summary>
        IZusZlaBuilder CreateZusZla(string documentSerie, string documentNumber, ZusZlaDocumentType type = ZusZlaDocumentType.Original);
    }
}
