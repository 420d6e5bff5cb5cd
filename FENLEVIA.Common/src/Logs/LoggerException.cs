/*
 * Wraps an underlying failure with a message; the internal constructor means only code in this
 * assembly can create it.
 */
using System;
using System.Collections.Concurrent;

namespace FENLEVIA.Common.Logs
{
  public class LoggerException : Exception
  {
    internal LoggerException(string message, Exception innerException)
        : base(message, innerException)
    { }
  }
}
