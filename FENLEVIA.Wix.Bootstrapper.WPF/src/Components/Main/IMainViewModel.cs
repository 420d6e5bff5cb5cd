/*
 * Contract for a view model that is started by one explicit Initialize call.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Main
{
    public interface IMainViewModel
    {
        void Initialize();
    }
}
