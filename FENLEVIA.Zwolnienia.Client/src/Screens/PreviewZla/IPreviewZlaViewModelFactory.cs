/*
 * Factory contract that creates a PreviewZlaViewModel from an already built ZlaViewModel.
 */
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Zla;

namespace FENLEVIA.Zwolnienia.Client.Screens.PreviewZla;

public interface IPreviewZlaViewModelFactory : IFactory
{
    PreviewZlaViewModel Create(ZlaViewModel zla);
}
