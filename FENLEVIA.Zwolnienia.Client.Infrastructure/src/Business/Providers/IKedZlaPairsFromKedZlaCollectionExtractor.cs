/*
 * Contract splitting a KedZlaCollection into KedZlaPair items, with an optional backward reason
 * string that defaults to null.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IKedZlaPairsFromKedZlaCollectionExtractor
    {
        KedZlaPair[] Extract(KedZlaCollection collection, string backwardReason = null);
    }
}
