/*
 * Parameterless exception that carries nothing beyond what the base Exception provides.
 */
using System;

namespace FENLEVIA.Valsatra.Exceptions
{
    public class EmptyBackwardReasonException : Exception
    {
        public EmptyBackwardReasonException() : base()
        {
        }
    }
}
