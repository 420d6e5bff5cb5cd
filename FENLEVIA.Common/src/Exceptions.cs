using System;

namespace FENLEVIA.Common
{
    /// <summary>
    /// Carries only a message and an optional inner exception, which are passed unchanged to
    /// Exception.
    /// </summary>
    public class CrossThreadException : Exception
    {
        public CrossThreadException(string message)
            : base(message)
        {

        }

        public CrossThreadException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }

    /// <summary>
    /// Adds no state of its own. All three constructors forward directly to the matching Exception
    /// constructor.
    /// </summary>
    public class UnmanageableException : Exception
    {
        /// <summary>
        /// Creates an exception for an unmanageable issue
        /// </summary>
        /// <param name="message">The custom message</param>
        /// <param name="innerException">The inner exception providing more information about the issue</param>
        public UnmanageableException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Creates an exception for an unmanageable issue
        /// </summary>
        /// <param name="message">The custom message</param>
        public UnmanageableException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Creates a default unmanageable exception
        /// </summary>
        public UnmanageableException()
            : base()
        {

        }
    }
}
