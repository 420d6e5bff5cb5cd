/*
 * Contract issuing KedZlaPacket arrays and returning the collection of sent packets.
 */
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public interface IZlaIssuer
    {
        SentKedZlaPairPacketsCollection Issue(KedZlaPacket[] packets);
    }
}
