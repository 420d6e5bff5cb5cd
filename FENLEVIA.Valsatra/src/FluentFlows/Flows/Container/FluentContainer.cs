/*
 * Bundles a session and a unique document ids provider, both set once in the constructor, so that
 * flow classes such as FluentSendableDocuments can take a single argument.
 */
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra.FluentFlows.Flows.Container
{
    public class FluentContainer
    {
        public IZlaSession Session { get; }

        public IUniqueDocumentIdsProvider IdsProvider { get; }

        public FluentContainer(IZlaSession session, IUniqueDocumentIdsProvider idsProvider)
        {
            this.Session = session;
            this.IdsProvider = idsProvider;
        }
    }
}
