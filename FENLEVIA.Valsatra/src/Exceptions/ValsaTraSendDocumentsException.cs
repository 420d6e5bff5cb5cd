/*
 * Exception exposing a ZlaValidationError array whose setter is private to the class.
 */
using FENLEVIA.Valsatra.Exceptions.Model;
using System;

namespace FENLEVIA.Valsatra.Exceptions
{
    public class ValsaTraSendDocumentsException : Exception
    {
        public ZlaValidationError[] ValidationErrors { get; private set; }
    }
}
