/*
 * Ties the window to the installation engine, the router and the dialog service. Initialize
 * subscribes to step and dialog changes and only then starts execution-mode detection. When the
 * engine reports the mode, a route is built for it on the UI thread, its name becomes the title,
 * and the router starts on it. Title, CurrentStep and Dialog raise change notifications only on
 * real changes, so bindings follow the router and the dialog service.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using FENLEVIA.Wix.Bootstrapper.WPF.Models;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Main
{
    /// <summary>
    /// The window's view model: starts detection, builds the route for the detected mode and shows
    /// the router's current step and the dialog service's dialog.
    /// </summary>
    public class MainViewModel : ViewModelBase, IMainViewModel
    {
        private readonly IInstallationEngine _installationEngine;
        private readonly IRouter _router;
        private readonly IRouteFactory _routeFactory;
        private readonly IDialogService _dialogService;

        private string _title;
        private Step _currentStep;
        private Dialog _dialog;

        public MainViewModel(IInstallationEngine installationEngine, IRouter router, IRouteFactory routeFactory,
            IDialogService dialogService, IBootstrapperAssetsDataProvider bootstrapperAssetsDataProvider)
        {
            _installationEngine = installationEngine;
            _router = router;
            _routeFactory = routeFactory;
            _dialogService = dialogService;
            // Read once here; a missing provider or missing data leaves the logo path null.
            LogoPath = bootstrapperAssetsDataProvider?.BootstrapperAssetsData?.LogoPath;
        }

        /// <summary>
        /// Detection callbacks arrive on the engine's thread, so the route is built on the UI
        /// thread.
        /// </summary>
        public void Initialize()
        {
            // All handlers are attached before detection starts, so no step change, dialog event
            // or mode report raised during detection is missed.
            _router.StepChanged += (sender, step) => CurrentStep = step;
            _dialogService.DialogShown += (sender, dialog) => Dialog = dialog;
            // Any close event clears the shown dialog, whatever its arguments carry.
            _dialogService.DialogClosed += (sender, args) => Dialog = null;

            _installationEngine.ExecutionModeDetermined += (sender, mode) =>
                DispatcherHelper.CheckBeginInvokeOnUI(() => ShowRoute(mode));

            // Must stay last, because the mode can be reported as soon as detection runs.
            _installationEngine.DetectExecutionMode();
        }

        private void ShowRoute(ExecutionRouteMode mode)
        {
            Logger.Log("Route mode: " + mode);
            var route = _routeFactory.Create(mode);

            Title = route.Name;
            // The router is initialized before its current step is read. If StepChanged has
            // already set the same step, the setter's equality check makes the next line a no-op.
            _router.Initialize(route);
            CurrentStep = _router.CurrentStep;
        }

        public string LogoPath { get; private set; }

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }

        public Step CurrentStep
        {
            get { return _currentStep; }
            set
            {
                if (_currentStep != value)
                {
                    _currentStep = value;
                    RaisePropertyChanged(() => CurrentStep);
                }
            }
        }

        public Dialog Dialog
        {
            get { return _dialog; }
            set
            {
                if (_dialog != value)
                {
                    _dialog = value;
                    RaisePropertyChanged(() => Dialog);
                }
            }
        }
    }
}
