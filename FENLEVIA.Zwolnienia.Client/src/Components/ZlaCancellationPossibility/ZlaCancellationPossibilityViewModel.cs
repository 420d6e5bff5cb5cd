/*
 * Asks a provider, once at construction, whether the item identified by Id can be cancelled. The
 * answer is kept in a nullable flag carrying the [True] validation attribute.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using System;
using System.Linq;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancellationPossibility
{
  public class ZlaCancellationPossibilityViewModel : ValidatingViewModel
  {
    private bool? _CanBeCancelled;

    [True]
    public bool? CanBeCancelled
    {
      get => _CanBeCancelled;
      set
      {
        if (_CanBeCancelled != value)
        {
          _CanBeCancelled = value;
          NotifyOfPropertyChange(() => CanBeCancelled);
        }
      }
    }

    public ZlaIdDto Id { get; }

    private readonly IZlaCancellationPossibilityProvider _cancellationPossibilityProvider;

    public ZlaCancellationPossibilityViewModel(BaseInjectionParameters p, IZlaCancellationPossibilityProvider cancellationPossibilityProvider, ZlaIdDto id,Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
    {
      _cancellationPossibilityProvider = cancellationPossibilityProvider;

      Id = id;

      SetPossibility();
    }

    private void SetPossibility()
    {
      // The provider takes an array, so the single Id is wrapped in a one-element array.
      ZusCancellationPossibilityDto[] possibilities = _e.Execute(() => _cancellationPossibilityProvider.Get(new[] { Id }));

      // Only the first entry is read. A null array, an empty array or a null first entry leaves
      // the result null; for example, an empty reply gives CanBeCancelled = null.
      bool? result = possibilities?.FirstOrDefault()?.CanCancel;

      CanBeCancelled = result;
    }
  }
}
