/*
 * Maps an exception to a user-facing message. An AggregateException is unwrapped one level, then
 * the exact runtime type is looked up in a static table of message builders. Anything unmapped, or
 * a null result, gets the UnexpectedError text. Most entries return a fixed translated string.
 * Others append the parameter name or the exception message, or join validation texts with ', '.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web.Services.Protocols;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.Exceptions.Model;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.API.Exceptions;
using EhrTokenNotIssuedException = EHR.Identity.Client.Exceptions.EhrTokenNotIssuedException;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.ErrorHandling
{
    public class ErrorTranslator : IErrorTranslator
    {
        /// <summary>
        /// Keys match exact types only, so a subclass of a listed exception that is not itself
        /// listed falls back to UnexpectedError. This is why SoapHeaderException is listed beside
        /// SoapException. The KeduValidationException entry keeps only Error-status entries and
        /// drops duplicate display texts before joining.
        /// </summary>
        private static readonly Dictionary<Type, Func<Exception, string>> _mappings=new Dictionary<Type, Func<Exception, string>>()
        {
            [typeof(ArgumentNullException)] = e => $"{Translations.Get("NullError")} {((ArgumentNullException)e).ParamName}",
            [typeof(CryptographicException)] = e => Translations.Get("CryptoError"),
            [typeof(UserNotFoundException)] = e => Translations.Get("UserNotFoundError"),
            [typeof(SoapHeaderException)] = e => Translations.Get("WebCommunicationError"),
            [typeof(SoapException)] = e => Translations.Get("WebCommunicationError"),
            [typeof(EhrTokenNotIssuedException)] = e => Translations.Get("EhrTokenNotIssuedError"),
            [typeof(CantAuthorizeMpAccountException)] = e => Translations.Get("CantAuthorizeMpAccountError"),
            [typeof(System.Net.WebException)] = e => Translations.Get("WebCommunicationError"),
            [typeof(ValsaTraCommunicationException)] = e=>$"{Translations.Get("ValsaTraCommunicationError")}: {e.Message}",
            [typeof(ValsaTraValidationException)]=e=>string.Join(", ", ((ValsaTraValidationException)e).ValidationErrors.Select(er=>er.Description)),
            [typeof(KeduValidationException)] = e=>string.Join(", ", ((KeduValidationException)e).ValidationErrors.Where(er => er.Status == Valsatra.Model.Enums.ValidationResultStatus.Error).Select(er=>er.Display).Distinct())
        };
        public string Translate(Exception ex)
        {
            // Only InnerException is taken: other inner exceptions of an aggregate are ignored,
            // and a nested aggregate is not unwrapped further.
            var unwrapped = ExtractExeception(ex);
            var exType = unwrapped?.GetType();
            // Reached when ex is null or an aggregate has no inner exception.
            if (unwrapped == null)
            {
                return Translations.Get("UnexpectedError");
            }
            if (_mappings.ContainsKey(exType))
            {
                return _mappings[exType](unwrapped);
            }
            return Translations.Get("UnexpectedError");
        }
        private Exception ExtractExeception(Exception ex)
        {
            if (ex is AggregateException)
            {
                return ex.InnerException;
            }
            return ex;
        }
    }
}
