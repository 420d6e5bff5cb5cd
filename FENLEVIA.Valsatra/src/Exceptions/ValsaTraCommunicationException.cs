/*
 * Exception carrying an error code and a description. The message reads "code: description", and
 * both parts stay available as separate properties.
 */
using System;

namespace FENLEVIA.Valsatra.Exceptions
{
    public class ValsaTraCommunicationException : Exception
    {
        public string ErrorCode { get; }
        public string ErrorDescription { get; }

        public ValsaTraCommunicationException(string errorCode, string errorDescription)
            : base(errorCode + ": " + errorDescription)
        {
            ErrorCode = errorCode;
            ErrorDescription = errorDescription;
        }
    }
}
