/*
 * Drives application startup through first-user creation, login and the main shell window. Start
 * asks whether the system is empty; if it is, Start opens the create-user window, whose callback
 * calls Start again, and otherwise it opens the login window. While login is shown, this object is
 * registered with the navigator so that modal requests open as dialogs. After a successful login
 * it unregisters, closes the login window and opens the shell. The Application passed to Start is
 * kept because later callbacks change its shutdown mode.
 */
using Caliburn.Micro;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Login;
using FENLEVIA.Zwolnienia.Client.Screens.CreateUser;
using System.Threading.Tasks;
using System.Windows;

namespace FENLEVIA.Zwolnienia.Client.EntryPoint
{
    public class AppEntryPoint : IAppEntryPoint, INavigationHandler
    {
        private readonly IWindowManager _windowManager;
        private readonly ILoginViewModelFactory _loginFactory;
        private readonly IShellViewModelFactory _shellFactory;
        private readonly IIsSystemEmptyProvider _isSystemEmptyProvider;
        private readonly ICreateUserViewModelFactory _createUserFactory;
        private readonly INavigator _navigator;
        private Application _app;

        public AppEntryPoint(IWindowManager windowManager, ILoginViewModelFactory loginFactory, IShellViewModelFactory shellFactory, 
            ICreateUserViewModelFactory createUserFactory, IIsSystemEmptyProvider isSystemEmptyProvider, INavigator navigator)
        {
            _navigator = navigator;
            _createUserFactory = createUserFactory;
            _windowManager = windowManager;
            _loginFactory = loginFactory;
            _shellFactory = shellFactory;
            _isSystemEmptyProvider = isSystemEmptyProvider;
        }

        /// <summary>
        /// Start is entered again from OnUserCreated, so after user creation the emptiness check
        /// runs once more and leads to login once the provider no longer reports an empty system.
        /// </summary>
        public void Start(Application app)
        {
            _app = app;

            if (_isSystemEmptyProvider.Get())
            {
                Initialize();
                return;
            }

            Login();
        }

        private void Initialize()
        {
            var vm = _createUserFactory.Create(OnUserCreated);
            _windowManager.ShowWindow(vm);
        }

        private void OnUserCreated()
        {
            Start(_app);
        }

        private void Login()
        {
            // Until the shell's host exists, the dialogs the login page asks for are shown here.
            _navigator.AddHandler(this);
            var vm = _loginFactory.Create(OnLoggedSuccessfully);            
            _windowManager.ShowWindow(vm);
        }
        
        private void OnLoggedSuccessfully(LoginViewModel sender)
        {
            // Switching to explicit shutdown before closing the login window keeps the application
            // alive while no window is open. The last-window-close mode is restored before the
            // shell window is shown.
            _app.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            _navigator.RemoveHandler(this);

            sender.TryCloseAsync();

            _app.ShutdownMode = ShutdownMode.OnLastWindowClose;
            ShowShell();
        }

        public Task<bool> ModalRequested(IPage page)
        {
            _windowManager.ShowDialog(page);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Navigation requested during login is accepted without acting on it; only modal requests
        /// are handled here.
        /// </summary>
        public Task<bool> NavigationRequested(IPage page)
        {
            return Task.FromResult(true);
        }

        public Task Navigated(IPage page)
        {
            return Task.FromResult(true);
        }

        private void ShowShell()
        {
            var vm = _shellFactory.Create();
            _windowManager.ShowWindow(vm);
        }

    }
}
