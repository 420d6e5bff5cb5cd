/*
 * Contract returning an upp string for a document id and a DocumentKind.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IUppProvider
    {
        string Get(ZlaIdDto id, DocumentKind kind);
    }
}
