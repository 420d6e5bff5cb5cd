/*
 * Contract that turns an exception into a string message.
 */
using System;

namespace FENLEVIA.WPF.Components.Interfaces
{
  public interface IErrorTranslator
  {
    string Translate(Exception ex);
  }
}
