/*
 * Parameterless factory contract that returns a StartViewModel and extends the shared IFactory
 * interface.
 */
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.Start
{
    public interface IStartViewModelFactory : IFactory
    {
        StartViewModel Create();
    }
}
