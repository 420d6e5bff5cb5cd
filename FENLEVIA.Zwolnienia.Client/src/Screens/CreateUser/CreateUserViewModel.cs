/*
 * Backs the create-user page as a two-step wizard: attaching an account, then providing a
 * certificate, both filling one shared UserCreationDataCDto. The wizard calls back into this page
 * to cancel, which closes the view, or to finalize, which invokes the creation callback and then
 * closes the view.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Components.Steps;
using FENLEVIA.WPF.Components.Interfaces.Components;
using FENLEVIA.Zwolnienia.Client.UserCreation;
using FENLEVIA.Zwolnienia.Client.UserCreation.AttachMpAccount;
using FENLEVIA.Zwolnienia.Client.UserCreation.ProvideCertificate;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Screens.CreateUser
{
    public class CreateUserViewModel : PageBase
    {
        private Action _userCreatedCallback;
        public StepsWizardViewModel Steps { get; }

        public CreateUserViewModel(BaseInjectionParameters p, IStepsWizardViewModelFactory stepsFactory,
            AttachMpAccountStepMetadata attachMp, ProvideCertificateStepMetadata certificate, Action userCreatedCallback = null,
            string certificatePath = null, string username = null) : base(p)
        {
            DisplayName = Translations.Get("CreateUserLabel");            
            _userCreatedCallback = userCreatedCallback;
            // Steps run in the order of this array. Wizard validation changes are relayed so that
            // this page's validation state tracks the wizard.
            Steps = stepsFactory.Create(new IWizardStepMetadata[] { attachMp, certificate }, new UserCreationDataCDto(), RequestCancel, RequestFinalize, () =>
            {
                NotifyInnerValidation(() => Steps);
            });
        }

        private Task<bool> RequestFinalize()
        {
            // Finalize always reports success. OnCreated runs through the executor and invokes the
            // callback before the view closes.
            _e.Execute(OnCreated);
            return Task.FromResult(true);
        }

        public Task<bool> RequestCancel()
        {
            _e.Execute(() =>
            {
                CloseView();
            });

            return Task.FromResult(true);
        }

        private void OnCreated()
        {
            _userCreatedCallback?.Invoke();
            CloseView();
        }

        protected override void OnDisposing()
        {
            Steps?.Dispose();
            // Clearing the callback on disposal keeps a disposed page from invoking it and
            // releases whatever the callback captures.
            _userCreatedCallback = null;

            base.OnDisposing();
        }
    }
}
