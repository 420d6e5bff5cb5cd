/*
 * Thrown by AuthenticatingHttpProxy when a response is not successful. It keeps the status and the
 * reason, and its message is code then reason: 404 with Not Found gives "404: Not Found".
 */
using System;
using System.Net;

namespace EHR.Identity.Client.Exceptions
{
    public class EhrOnlineCommunicationException : Exception
    {
        public HttpStatusCode StatusCode { get; }
        public string ReasonPhrase { get; }

        public EhrOnlineCommunicationException(HttpStatusCode statusCode, string reasonPhrase)
            : base(String.Format("{0}: {1}", (int)statusCode, reasonPhrase))
        {
            StatusCode = statusCode;
            ReasonPhrase = reasonPhrase;
        }
    }
}
