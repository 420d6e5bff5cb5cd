/*
 * Hosts the application's pages. On construction it registers itself with the navigator, so a
 * navigation request activates the page inside this conductor and a modal request opens it as a
 * dialog through the window manager. Both requests report acceptance at once.
 */
using Caliburn.Micro;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Host
{
    public class HostViewModel : AppConductorBase<IPage>, INavigationHandler
    {
        private readonly IWindowManager _windowManager;
        private readonly INavigator _navigator;

        public HostViewModel(BaseInjectionParameters p, IWindowManager windowManager) : base(p)
        {
            _windowManager = windowManager;
            _navigator = p.Navigator;
            
            _navigator.AddHandler(this);
        }

        public Task<bool> NavigationRequested(IPage page)
        {
            // ActivateItemAsync is not awaited, so true is returned before the activation has
            // completed.
            ActivateItemAsync(page);
            return Task.FromResult(true);
        }

        public Task<bool> ModalRequested(IPage page)
        {
            _windowManager.ShowDialog(page);
            return Task.FromResult(true);
        }

        public Task Navigated(IPage page)
        {
            return Task.FromResult(true);
        }
    }
}
