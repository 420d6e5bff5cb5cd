/*
 * Backs the login page. It holds the user and proxy child view-models and prefills the last used
 * login. On confirm it saves the proxy settings and the login, then calls the login service. A
 * successful login is reported through the callback passed to the constructor. The page can also
 * open a create-user dialog through the navigator, and finishing that creation restarts the
 * application.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.ProxyParameters;
using FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyUser;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Identity;
using FENLEVIA.Zwolnienia.Client.Screens.CreateUser;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace FENLEVIA.Zwolnienia.Client.Login
{
    public class LoginViewModel : PageBase
    {
        private string _defaultLogin;
        private Action<LoginViewModel> _loggedSuccessfullyCallback;
        private readonly IDefaultLoginPageProvider _defaultLoginProvider;
        private readonly IDefaultLoginPagePersistor _defaultLoginPersistor;
        private readonly ILoginService _loginService;
        private readonly ICreateUserViewModelFactory _createUserFactory;

        public SpecifyUserViewModel User { get; }
        public ProxyParametersViewModel Proxy { get; }

        public LoginViewModel(ILoginService loginService, ISpecifyUserViewModelFactory userFactory,
            IProxyParametersViewModelFactory proxyFactory, ICreateUserViewModelFactory createUserFactory, 
            IDefaultLoginPageProvider defaultLoginProvider, IDefaultLoginPagePersistor defaultLoginPersistor, 
            Action<LoginViewModel> loggedSuccessfullyCallback, 
            BaseInjectionParameters p) : base(p)
        {
            DisplayName = Translations.Get("LoginLabel");
            // Each child reports its own validation changes back, so this page refreshes its
            // aggregated validation state for that child.
            User = userFactory.Create(() =>
            {
                NotifyInnerValidation(() => User);
            });

            Proxy = proxyFactory.Create(() => 
            {                
                NotifyInnerValidation(() => Proxy);
            });

            _createUserFactory = createUserFactory;
            _loginService = loginService;
            _loggedSuccessfullyCallback = loggedSuccessfullyCallback;
            _defaultLoginProvider = defaultLoginProvider;
            _defaultLoginPersistor = defaultLoginPersistor;

#pragma warning disable CS4014
            // The default login loads in the background without being awaited, because a
            // constructor cannot await. Full validation runs only after loading finishes, so the
            // prefilled username is validated as well.
            SetDefaultLoginAsync().ContinueWith(t =>
            {
                ValidateAll(false);
            });
#pragma warning restore CS4014
        }

        private async Task SetDefaultLoginAsync()
        {
            // The loaded login goes into both the username field and _defaultLogin.
            // TrySaveDefaultLoginAsync later compares against _defaultLogin to skip saves when
            // nothing changed.
            User.Username = _defaultLogin = await _e.ExecuteAsync(() => _defaultLoginProvider.Get()?.Login);

            // With a known username, focus goes straight to the password field.
            if (!string.IsNullOrEmpty(User.Username))
            {
                User.RequestFocusPassword();
            }
            else
            {
                User.RequestFocusUsername();
            }
        }

        private Task TrySaveDefaultLoginAsync()
        {
            // An unchanged username needs no write, so an already completed task is returned.
            if (_defaultLogin == User.Username)
            {
                return Task.FromResult(true);
            }

            return _e.ExecuteAsync(() =>
            {
                _defaultLoginPersistor.SaveDefaultLogin(User.Username);
            });
        }

        public async Task RequestCreateNewUser()
        {
            var vm = await _e.ExecuteAsync(() =>
            {
                return _createUserFactory.Create(OnCreated);                
            });

            _n.RequestDialog(vm);
        }

        /// <summary>
        /// Creating a user from the login page starts a new process of the same executable and
        /// shuts this one down, so the application starts afresh.
        /// </summary>
        private void OnCreated()
        {
            System.Diagnostics.Process.Start(Application.ResourceAssembly.Location);
            Application.Current.Shutdown();
        }

        public async Task RequestConfirm()
        {
            // Proxy settings and the default login are saved before logging in, so they are kept
            // even when the login fails.
            await Proxy.TryPersist();
            await TrySaveDefaultLoginAsync();

            var result = await _e.ExecuteAsync(() =>
            {
                return _loginService.Login(User.Username, User.Password);
            }, this, false);

            // On failure the page stays open; the callback runs only after a successful login.
            if (!result)
            {                
                return;
            }

            _loggedSuccessfullyCallback?.Invoke(this);
        }

        public async Task RequestCancel()
        {
            CloseView();
        }

        /// <summary>
        /// Disposes both child view-models created in the constructor before the base cleanup runs.
        /// </summary>
        protected override void OnDisposing()
        {
            User?.Dispose();
            Proxy?.Dispose();

            base.OnDisposing();
        }
    }
}
