/*
 * Contract expanding one KedZlaTemplate into a KedZlaPacket array, the input that IZlaIssuer.Issue
 * takes.
 */
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IKedZlaCollectionFromKedZlaTemplateExtractor
    {
        KedZlaPacket[] Extract(KedZlaTemplate template);
    }
}
