/*
 * Settable busy flag that error-handler calls can accept as an optional indicator.
 */
namespace FENLEVIA.WPF.Components.Interfaces
{
  public interface IBusyIndicator
  {
    bool IsBusy { get; set; }
  }
}
