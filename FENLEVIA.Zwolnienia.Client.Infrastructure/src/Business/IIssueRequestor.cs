/*
 * Asynchronous contract that requests issuing of one KedZla, reporting problems through the
 * supplied IErrorHandler and returning a bool.
 */
using System.Threading.Tasks;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IIssueRequestor
    {
        Task<bool> RequestIssue(IErrorHandler errorHandler, KedZla zla);
    }
}
