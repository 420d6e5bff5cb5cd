/*
 * Parameterless factory contract that returns a SettingsViewModel and extends the shared IFactory
 * interface.
 */
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.Settings
{
    public interface ISettingsViewModelFactory : IFactory
    {
        SettingsViewModel Create();
    }
}
