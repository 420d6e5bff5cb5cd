/*
 * Shows the final result of a run. The step starts in the success state with the subclass's
 * success message and subscribes to engine errors at construction. An error event, or a reboot
 * quit mode detected in RunStep, switches it to the failed state with a failure message built by
 * the subclass. Close runs DoBeforeExit, which detaches the handler, and then exits through the
 * router.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Summary
{
    public abstract class BaseSummaryViewModel : BaseStepViewModel, IRunnableStepViewModel
    {
        protected readonly IInstallationEngine InstallationEngine;
        private readonly IProductDataProvider _productDataProvider;

        private string _closeMessage;
        /// <summary>
        /// Starts true, so the view shows success unless an error event or RunStep changes it.
        /// </summary>
        private bool _isSuccess = true;

        protected BaseSummaryViewModel(IRouter router, IInstallationEngine installationEngine,
            IProductDataProvider productDataProvider) : base(router)
        {
            InstallationEngine = installationEngine;
            _productDataProvider = productDataProvider;

            // The handler is attached at construction, so an error raised at any later time, even
            // before this step is shown, updates the message.
            Initialize();
        }

        protected string ProductDisplay => _productDataProvider.Name + " " + _productDataProvider.Version;

        public void RunStep()
        {
            // A reboot request on a run still marked successful turns it into a failure. The
            // subclass is passed null args, so it must handle a missing error.
            if (InstallationEngine.CurrentQuitMode == QuitMode.DoReboot && IsSuccess)
            {
                IsSuccess = false;
                CloseMessage = GetFailedCloseMessage(null);
            }
        }

        /// <summary>
        /// Overrides should call the base version so the error handler is detached before exit.
        /// </summary>
        protected virtual void DoBeforeExit()
        {
            UnregisterHandlers();
        }

        private void Initialize()
        {           
            // The abstract property is read from the base constructor, before the subclass
            // constructor body runs, so an override may use only state that already exists at that
            // point.
            CloseMessage = SuccessCloseMessage;

            RegisterHandlers();

            CloseCommand = new RelayCommand(() =>
            {
                // The hook runs before Router.Exit, so cleanup and subclass actions happen while
                // the step still exists.
                DoBeforeExit();
                Router.Exit();
            });
        }

        private void RegisterHandlers()
        {
            InstallationEngine.InstallationErrorOccured += OnInstallationErrorOccured;
        }

        private void UnregisterHandlers()
        {
            InstallationEngine.InstallationErrorOccured -= OnInstallationErrorOccured;
        }

        private void OnInstallationErrorOccured(object sender, InstallationErrorInfo args)
        {
            IsSuccess = false;
            CloseMessage = GetFailedCloseMessage(args);
        }


        protected abstract string SuccessCloseMessage { get; }

        protected abstract string GetFailedCloseMessage(InstallationErrorInfo args);


        public string CloseMessage
        {
            get { return _closeMessage; }
            set
            {
                if (_closeMessage != value)
                {
                    _closeMessage = value;
                    RaisePropertyChanged(() => CloseMessage);
                }
            }
        }

        public bool IsSuccess
        {
            get { return _isSuccess; }
            set
            {
                if (_isSuccess != value)
                {
                    _isSuccess = value;
                    RaisePropertyChanged(() => IsSuccess);
                    // IsFailed is computed, so its change is raised here together with IsSuccess.
                    RaisePropertyChanged(() => IsFailed);
                }
            }
        }

        public bool IsFailed => !_isSuccess;
    }
}
