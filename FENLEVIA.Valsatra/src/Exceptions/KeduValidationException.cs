/*
 * Exception holding ZusValidationResultDto errors. Its message joins each error's ToString with
 * commas; a null array gives an empty message, and ValidationErrors stays null.
 */
using System.Linq;
using FENLEVIA.Valsatra.Model;
using System;

namespace FENLEVIA.Valsatra.Exceptions
{
    public class KeduValidationException: Exception
    {
        public ZusValidationResultDto[] ValidationErrors { get; private set; }

        public KeduValidationException(ZusValidationResultDto[] validationErrors)
            : base(string.Join(", ", validationErrors?.Select(e => e.ToString()) ?? new string[0]))
        {
            ValidationErrors = validationErrors;
        }
    }
}
