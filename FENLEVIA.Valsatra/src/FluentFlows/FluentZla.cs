/*
 * Entry point of the fluent ZLA flows. It builds one ZlaSession from the default proxy
 * configuration, the given storage and the signature provider. Every Create call then wraps that
 * same session in a new FluentZlaSession. When the caller passes no id provider, ids come from a
 * provider that fetches them through the shared session.
 */
using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Valsatra.FluentFlows.Flows;
using FENLEVIA.Valsatra.FluentFlows.Flows.Container;
using FENLEVIA.Valsatra.FluentFlows.Flows.Session;
using FENLEVIA.Valsatra.Infrastructure;
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.NumberProvider;
using FENLEVIA.Valsatra.Serialization.Serializers;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Valsatra.Signature;

namespace FENLEVIA.Valsatra.FluentFlows
{
    public class FluentZla : IFluentZla
    {
        private readonly IZlaSession _zlaSession;
        private readonly ISignatureProvider _signatureProvider;

        /// <summary>
        /// The session always uses the default proxy configuration and signs with the given
        /// provider. The storage decides where session state is kept.
        /// </summary>
        public FluentZla(ISignatureProvider signatureProvider, IZlaSessionStorage storage)
        {
            _signatureProvider = signatureProvider;
            _zlaSession = new ZlaSession(new DefaultZusProxyConfiguration(), storage, signatureProvider);
        }

        /// <summary>
        /// Wraps the certificate in a SOAP signature provider and delegates to the main
        /// constructor.
        /// </summary>
        public FluentZla(X509Certificate2 certificate, IZlaSessionStorage storage) :
            this(signatureProvider: new SoapSignatureProvider(certificate), storage: storage)
        {
        }

        public IFluentZlaSession Create(IUniqueDocumentIdsProvider idsProvider = null)
        {
            // A new default provider is built on each call. Passing MockUniqueDocumentIdsProvider
            // instead gives locally counted ids with no session call.
            idsProvider = idsProvider ?? new ZlaUniqueDocumentIdsProvider(_zlaSession);

            return new FluentZlaSession(_zlaSession, idsProvider);
        }
    }
}
