using System;
using FENLEVIA.WPF.Validation.Interfaces;

namespace FENLEVIA.WPF.Components.Interfaces
{
  /// <summary>
  /// A screen the navigator shows: it validates itself, shows its errors and is busy while its
  /// work runs.
  /// </summary>
  public interface IPage : IValidationHost, IHandleErrors, IBusyIndicator, IDisposable
  {
    bool IsValid { get; }
    bool IsDirty { get; }
    void CloseView(bool? result = null);
  }
}
