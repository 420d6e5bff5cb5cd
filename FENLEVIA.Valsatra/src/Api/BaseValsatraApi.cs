using System;
using System.Linq;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.Exceptions.Model;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra.Api
{
    /// <summary>
    /// Calls the insurer's service through the session's proxy and checks the result each call
    /// returns.
    /// </summary>
    public abstract class BaseValsatraApi
    {
        /// <summary>
        /// Result code of a call that succeeded.
        /// </summary>
        public const string SuccessResultCode = "0";

        /// <summary>
        /// Result code the service gives for an unknown or expired session id.
        /// </summary>
        public const string InvalidSessionResultCode = "101";

        protected readonly IZlaSession _session;

        protected BaseValsatraApi(IZlaSession session)
        {
            _session = session;
        }

        protected T InvokeProxy<T>(Func<zuschannelgabinetowezla, T> call)
        {
            using (var proxy = _session.CreateProxyProvider().Create())
            {
                return call(proxy);
            }
        }

        protected string Sign(string xml)
        {
            return _session.CreateSignatureProvider().Sign(xml);
        }

        /// <summary>
        /// Returns the value once the result says the call succeeded.
        /// </summary>
        protected T HandleResponse<T>(T value, docTypeRef_Rezultat result)
        {
            CheckSessionValidity(result);
            CheckResponseResult(result);
            return value;
        }

        /// <summary>
        /// A result with the invalid session code drops the stored session, so the next call logs
        /// in again.
        /// </summary>
        protected void CheckSessionValidity(docTypeRef_Rezultat result)
        {
            if (result?.Kod == InvalidSessionResultCode)
            {
                _session.NotifySessionError();
                throw new ValsaTraCommunicationException(result.Kod, result.Opis);
            }
        }

        /// <summary>
        /// With no accepted codes given, only the success code passes.
        /// </summary>
        protected void CheckResponseResult(docTypeRef_Rezultat result, params string[] acceptedCodes)
        {
            if (result == null)
                return;

            var accepted = acceptedCodes == null || acceptedCodes.Length == 0
                ? new[] { SuccessResultCode }
                : acceptedCodes;

            if (!accepted.Contains(result.Kod))
                throw new ValsaTraCommunicationException(result.Kod, result.Opis);
        }

        /// <summary>
        /// A negative validation result throws with every reported entry; warnings alone pass.
        /// </summary>
        protected void CheckValidationResult(docTypeRef_RezultatWalidacji validationResult)
        {
            if (validationResult == null || validationResult.Rezultat != RezultatWalidacjiEnumeracja.NEGATYWNY)
                return;

            var errors = (validationResult.BladWalidacji ?? new docTypeRef_BladWalidacji[0])
                .Select(e => new ZlaValidationError(e.KodBledu, e.OpisBledu, e.Lokalizacja, e.NrRef, e.Rodzaj == RodzajBleduWalidacjiEnumeracja.BLAD))
                .ToArray();

            throw new ValsaTraValidationException(errors);
        }
    }
}
