/*
 * Factory contract that creates a RemoveZlaViewModel for a given ZlaIdDto identifier.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Screens.RemoveZla;

public interface IRemoveZlaViewModelFactory : IFactory
{
    RemoveZlaViewModel Create(ZlaIdDto zlaId);
}
