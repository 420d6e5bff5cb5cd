/*
 * Exception over ZlaValidationError entries. The message reads "[code] description, [code]
 * description", and a null array yields an empty message.
 */
using System.Linq;
using FENLEVIA.Valsatra.Exceptions.Model;
using System;

namespace FENLEVIA.Valsatra.Exceptions
{
    public class ValsaTraValidationException : Exception
    {
        public ZlaValidationError[] ValidationErrors { get; private set; }

        public ValsaTraValidationException(ZlaValidationError[] validationErrors)
            : base(string.Join(", ", validationErrors?.Select(e => e.ToString()) ?? new string[0]))
        {
            ValidationErrors = validationErrors;
        }
    }
}
