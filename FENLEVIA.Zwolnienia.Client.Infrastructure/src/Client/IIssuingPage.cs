/*
 * Contract for a page that accepts a KedZla asynchronously.
 */
using System.Threading.Tasks;
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Client
{
    public interface IIssuingPage
    {
        Task SetKedZla(KedZla zla);
    }
}
