/*
 * Opens the issuing page and hands it a KedZla document. It picks the first registered page whose
 * wrapped page type implements IIssuingPage, builds the page through its factory's Value,
 * navigates to it, and only then passes in the document. Both lookups run through the error
 * handler, so an exception there yields null and the method returns false. False also comes back
 * when the built page is not an IIssuingPage or when navigation is refused.
 */
using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class IssueRequestor : IIssueRequestor
    {
        private readonly IMainPagesProvider _mainPagesProvider;
        private readonly INavigator _navigator;

        public IssueRequestor(IMainPagesProvider mainPagesProvider, INavigator navigator)
        {
            _mainPagesProvider = mainPagesProvider;
            _navigator = navigator;
        }
        public async Task<bool> RequestIssue(IErrorHandler errorHandler, KedZla zla)
        {
            var issuePageMetadata = await errorHandler.ExecuteAsync(() => _mainPagesProvider.Get().FirstOrDefault(p=>typeof(IIssuingPage).IsAssignableFrom(p.WrappedPageType)));
            // When no page matches, issuePageMetadata is null, and the null-conditional makes page
            // null instead of throwing.
            var page = await errorHandler.ExecuteAsync(() => issuePageMetadata?.PageFactory.Value);
            if (page == null)
            {
                return false;
            }
            if (!(page is IIssuingPage issuingPage))
            {
                return false;
            }
            if (!await _navigator.Navigate(page))
            {
                return false;
            }
            // Navigation must succeed before the document is set, so a refused navigation leaves
            // the page untouched.
            await issuingPage.SetKedZla(zla);
            return true;
        }
    }
}
