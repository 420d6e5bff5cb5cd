/*
 * Parameterless factory contract that returns a BrowseZlaViewModel and extends the shared IFactory
 * interface.
 */
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.BrowseZla
{
    public interface IBrowseZlaViewModelFactory : IFactory
    {
        BrowseZlaViewModel Create();
    }
}
