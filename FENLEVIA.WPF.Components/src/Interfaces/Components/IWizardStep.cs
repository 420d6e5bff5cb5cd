/*
 * Contract a wizard step offers the wizard: its validity, a header, bool-returning async hooks for
 * leaving and for each request, activation calls and disposal.
 */
using System;
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Components.Interfaces.Components
{
  public interface IWizardStep : IDisposable
  {
    bool IsValid { get; }
    string HeaderDisplay { get; }
    
    Task<bool> CheckCanLeave();
    Task<bool> OnNextRequested();
    Task<bool> OnPreviousRequested();
    Task<bool> OnFinalizationRequested();
    Task<bool> OnCancellationRequested();
    
    void ActivateStep();
    void DeactivateStep();
  }
}
