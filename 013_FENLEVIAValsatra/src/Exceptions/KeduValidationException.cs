using FENLEVIA.Valsatra.Model;
using System;

namespace FENLEVIA.Valsatra.Exceptions
{
    /// <summary>
    /// Carries the insurer's validation results as transfer objects.
    /// </summary>
    public class KeduValidationException: Exception
    {
        /// <summary>
        /// The private setter and the lack of a constructor leave this null unless it is set by
        /// reflection.
        /// </summary>
        public ZusValidationResultDto[] ValidationErrors { get; private set; }
    }
}
