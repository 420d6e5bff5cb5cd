using System;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.WPF.Components.DefaultImplementation
{
  /// <summary>
  /// Plain translator: the innermost exception's message.
  /// </summary>
  public class DefaultErrorTranslator : IErrorTranslator
  {
    public string Translate(Exception ex)
    {
      return ex?.GetBaseException().Message;
    }
  }
}
