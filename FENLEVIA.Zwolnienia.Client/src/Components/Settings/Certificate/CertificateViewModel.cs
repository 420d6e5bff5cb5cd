/*
 * Shows the current user certificate, which is read once at construction and is null when the
 * provider returns no entry. RequestChange opens a user-creation dialog built by the factory. That
 * dialog's completion callback starts a new process from the application's assembly location and
 * then shuts the current application down.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Screens.CreateUser;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.Certificate
{
    public class CertificateViewModel : ValidatingViewModel
    {
        private readonly ICreateUserViewModelFactory _createUserFactory;

        public X509Certificate2 Certificate { get; }
        public CertificateViewModel(BaseInjectionParameters p, ICreateUserViewModelFactory createUserFactory, IUserCertificateProvider certificateProvider) : base(p)
        {
            _createUserFactory = createUserFactory;
            Certificate = _e.Execute(() => certificateProvider.Get()?.Certificate);
        }

        public async Task RequestChange()
        {
            var viewModel = await _e.ExecuteAsync(() => _createUserFactory.Create(OnCreated));
            _n.RequestDialog(viewModel);
        }

        private void OnCreated()
        {
            // The new instance is started before Shutdown, while this process is still running.
            Process.Start(Application.ResourceAssembly.Location);
            Application.Current.Shutdown();
        }
    }
}
