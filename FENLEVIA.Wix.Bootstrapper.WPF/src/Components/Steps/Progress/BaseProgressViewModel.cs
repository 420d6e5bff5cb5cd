/*
 * Runs the progress step of the bootstrapper by turning installation engine events into bindable
 * flags, messages and commands. StartCommand first asks the finder for conflicting running
 * applications; if any exist, it shows a dialog that is handed RunProgress as a callback,
 * otherwise it calls RunProgress directly. RunProgress locks navigation, subscribes to seven
 * engine events and then calls the subclass's StartProgress. Cancellation, errors, files in use
 * and completion each detach all seven handlers, so no handler stays attached to the engine after
 * the run ends. Subclasses supply StartProgress, the three result messages and optional hooks that
 * run after completion or an error.
 */
using System;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using FENLEVIA.Wix.Bootstrapper.WPF.Services;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Progress
{
    /// <summary>
    /// Subclasses implement StartProgress and the three message properties. They may override the
    /// two After hooks and OnFilesInUseDetected.
    /// </summary>
    public abstract class BaseProgressViewModel : BaseStepViewModel
    {
        /// <summary>
        /// Exposed to subclasses; the handlers below are attached to and detached from this same
        /// instance.
        /// </summary>
        protected readonly IInstallationEngine InstallationEngine;
        private readonly IDialogService _dialogService;
        private readonly IConflictingRunningApplicationsFinder _conflictingRunningApplicationsFinder;

        private string _topicMessage;

        private int _progressPercentage;
        private string _progressMessage;
        private bool _isInstallationPending;
        private bool _isInstallationCompleted;
        private bool _isInstallationCanceled;
        /// <summary>
        /// The Can flags start true; ShowProgressStarted and AbortInstallation switch them off as
        /// the run moves forward.
        /// </summary>
        private bool _canGoBack = true;
        private bool _canStartInstall = true;
        private bool _canStopInstall = true;
        private bool _canClose = true;

        protected BaseProgressViewModel(IRouter router, IInstallationEngine installationEngine,
            IDialogService dialogService, IConflictingRunningApplicationsFinder conflictingRunningApplicationsFinder) : base(router)
        {
            InstallationEngine = installationEngine;
            _dialogService = dialogService;
            _conflictingRunningApplicationsFinder = conflictingRunningApplicationsFinder;

            // Runs inside the base constructor, before any subclass constructor body, so the
            // commands exist and CanClose is false as soon as the object is built.
            Initialize();
        }

        /// <summary>
        /// Called only after the handlers are registered, so events the engine raises while it runs
        /// are already caught.
        /// </summary>
        protected abstract void StartProgress();

        /// <summary>
        /// Invoked last in OnInstallationCompleted, after the handlers are detached and the
        /// completion flags are set.
        /// </summary>
        protected virtual void AfterInstallationCompleted()
        {
            
        }

        /// <summary>
        /// Invoked last in OnInstallationErrorOccured, after the abort reset and the error message.
        /// </summary>
        protected virtual void AfterInstallationErrorOccured()
        {
            
        }


        public string TopicMessage
        {
            get { return _topicMessage; }
            set
            {
                if (_topicMessage != value)
                {
                    _topicMessage = value;
                    RaisePropertyChanged(() => TopicMessage);
                }
            }
        }

        protected abstract string InstallCanceledMessage { get; }

        protected abstract string InstallAbortedWithErrorMessage { get; }

        protected abstract string InstallCompletedMessage { get; }


        private void Initialize()
        {
            // Closing is blocked until a run is canceled or stopped by files in use; the flag is
            // set here because the field starts true.
            CanClose = false;

            // The command has no can-execute predicate, so it does not check CanStartInstall
            // itself.
            StartCommand = new RelayCommand(() =>
            {
                if (AreThereConflictingApplicationsRunning())
                    ShowRunningApplicationsDialog();
                else
                    RunProgress();
            });

            StopCommand = new RelayCommand(() =>
            {
                // This only requests cancellation. The UI reset happens when the engine raises
                // InstallationCanceled, and clearing CanStopInstall stops a second request in the
                // meantime.
                InstallationEngine.CancelInstallation();
                CanStopInstall = false;
            });

            CloseCommand = new RelayCommand(() => Router.Exit());
        }

        protected bool AreThereConflictingApplicationsRunning()
        {
            var runningApps = _conflictingRunningApplicationsFinder.FindRunningApplications();
            // A null result and an empty sequence both count as no conflict, so the install
            // proceeds.
            return runningApps != null && runningApps.Any();
        }

        private void ShowRunningApplicationsDialog()
        {
            // The dialog gets RunProgress as a callback and can start the run later; Startup is
            // called only after the dialog has been shown.
            var d = DialogFactory.CreateRunningAppsDialog(RunProgress);
            _dialogService.Show(d);

            d.Startup();
        }

        protected void RunProgress()
        {
            // The UI is locked before subscribing, so early engine events land on a view that
            // already shows the pending state.
            ShowProgressStarted();
            RegisterEventHandlers();

            StartProgress();
        }

        private void ShowProgressStarted()
        {
            IsInstallationPending = true;
            CanGoBack = false;
            CanStartInstall = false;
        }

        private void OnInstallationStarted(object sender, EventArgs args)
        {
            // Re-enables Stop once the engine reports a real start; StopCommand may have cleared
            // it earlier.
            CanStopInstall = true;
        }

        private void OnInstallProgressChanged(object sender, ProgressChangedInfo args)
        {
            ProgressPercentage = args.Percentage;
        }

        private void OnInstallProgressMessageChanged(object sender, string message)
        {
            ProgressMessage = message;
        }

        /// <summary>
        /// Cancellation and files in use enable Close; after an error or completion the flags are
        /// left to the subclass hooks and other steps.
        /// </summary>
        private void OnInstallationCanceled(object sender, EventArgs args)
        {
            AbortInstallation();

            ProgressMessage = InstallCanceledMessage;
            CanClose = true;
        }

        private void OnInstallationErrorOccured(object sender, InstallationErrorInfo e)
        {
            // The error path goes through AbortInstallation, so IsInstallationCanceled also
            // becomes true. It then sets IsInstallationCompleted as well, so both flags end up set
            // after an error.
            AbortInstallation();

            ProgressMessage = InstallAbortedWithErrorMessage;
            IsInstallationCompleted = true;

            AfterInstallationErrorOccured();
        }

        /// <summary>
        /// This is the shared reset for cancel, error and files in use. It zeroes the bar and
        /// disables Back, Start and Stop. Callers decide whether to enable Close.
        /// </summary>
        private void AbortInstallation()
        {
            ProgressPercentage = 0;
            IsInstallationPending = false;
            IsInstallationCanceled = true;
            CanGoBack = false;
            CanStartInstall = false;
            CanStopInstall = false;

            UnregisterEventHandlers();
        }

        private void OnInstallationCompleted(object sender, EventArgs args)
        {
            // Forces the bar to 100 even if the last progress event reported less, for example 97.
            ProgressPercentage = 100;
            ProgressMessage = InstallCompletedMessage;
            IsInstallationPending = false;
            IsInstallationCompleted = true;
            CanStopInstall = false;

            // Detached before the hook runs, so anything AfterInstallationCompleted does on the
            // engine is not seen by these handlers.
            UnregisterEventHandlers();

            AfterInstallationCompleted();
        }

        /// <summary>
        /// Virtual so subclasses can replace the handling. The base version sets the error message,
        /// aborts, enables Close and then shows a dialog that lists the files.
        /// </summary>
        protected virtual void OnFilesInUseDetected(object sender, string[] fileNames)
        {
            ProgressMessage = InstallAbortedWithErrorMessage;

            AbortInstallation();
            CanClose = true;

            // CheckBeginInvokeOnUI runs the lambda at once on the UI thread and queues it there
            // otherwise, because the dialog must be created on the dispatcher thread.
            DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                {
                    // The names are joined with ", ", so { "a.exe", "b.exe" } appends "a.exe,
                    // b.exe". An empty array appends nothing after the fixed text.
                    var d = DialogFactory.CreateMessageDialog(
                            "Instalacja nie może być kontynuowana. Proszę zamknąć następujące aplikacje i ponowić instalację: " +
                            string.Join(", ", fileNames));

                    _dialogService.Show(d);
                });
        }

        /// <summary>
        /// Each call adds one more subscription per event, so every call must be balanced by
        /// UnregisterEventHandlers before the next run.
        /// </summary>
        private void RegisterEventHandlers()
        {
            InstallationEngine.InstallationStarted += OnInstallationStarted;
            InstallationEngine.InstallProgressChanged += OnInstallProgressChanged;
            InstallationEngine.InstallProgressMessageChanged += OnInstallProgressMessageChanged;
            InstallationEngine.InstallationCanceled += OnInstallationCanceled;
            InstallationEngine.InstallationCompleted += OnInstallationCompleted;
            InstallationEngine.FilesInUseDetected += OnFilesInUseDetected;
            InstallationEngine.InstallationErrorOccured += OnInstallationErrorOccured;
        }

        /// <summary>
        /// Removing a delegate that is not attached leaves a .NET event unchanged, so calling this
        /// twice does no harm.
        /// </summary>
        private void UnregisterEventHandlers()
        {
            InstallationEngine.InstallationStarted -= OnInstallationStarted;
            InstallationEngine.InstallProgressChanged -= OnInstallProgressChanged;
            InstallationEngine.InstallProgressMessageChanged -= OnInstallProgressMessageChanged;
            InstallationEngine.InstallationCanceled -= OnInstallationCanceled;
            InstallationEngine.InstallationCompleted -= OnInstallationCompleted;
            InstallationEngine.FilesInUseDetected -= OnFilesInUseDetected;
            InstallationEngine.InstallationErrorOccured -= OnInstallationErrorOccured;
        }


        /// <summary>
        /// These have public setters, so subclasses or other code can replace the commands built in
        /// Initialize.
        /// </summary>
        public ICommand StartCommand { get; set; }

        public ICommand StopCommand { get; set; }

        public ICommand CloseCommand { get; set; }


        /// <summary>
        /// Like every property below, this raises PropertyChanged only when the value actually
        /// changes, so repeated sets such as two 0 assignments do not notify again.
        /// </summary>
        public int ProgressPercentage
        {
            get { return _progressPercentage; }
            set
            {
                if (_progressPercentage != value)
                {
                    _progressPercentage = value;
                    RaisePropertyChanged(() => ProgressPercentage);
                }
            }
        }

        public string ProgressMessage
        {
            get { return _progressMessage; }
            set
            {
                if (_progressMessage != value)
                {
                    _progressMessage = value;
                    RaisePropertyChanged(() => ProgressMessage);
                }
            }
        }

        /// <summary>
        /// True from RunProgress until AbortInstallation or OnInstallationCompleted clears it.
        /// </summary>
        public bool IsInstallationPending
        {
            get { return _isInstallationPending; }
            set
            {
                if (_isInstallationPending != value)
                {
                    _isInstallationPending = value;
                    RaisePropertyChanged(() => IsInstallationPending);
                }
            }
        }

        public bool IsInstallationCompleted
        {
            get { return _isInstallationCompleted; }
            set
            {
                if (_isInstallationCompleted != value)
                {
                    _isInstallationCompleted = value;
                    RaisePropertyChanged(() => IsInstallationCompleted);
                }
            }
        }

        /// <summary>
        /// Set by every abort path: cancellation, error and files in use.
        /// </summary>
        public bool IsInstallationCanceled
        {
            get { return _isInstallationCanceled; }
            set
            {
                if (_isInstallationCanceled != value)
                {
                    _isInstallationCanceled = value;
                    RaisePropertyChanged(() => IsInstallationCanceled);
                }
            }
        }

        public bool CanGoBack
        {
            get { return _canGoBack; }
            set
            {
                if (_canGoBack != value)
                {
                    _canGoBack = value;
                    RaisePropertyChanged(() => CanGoBack);
                }
            }
        }

        public bool CanStartInstall
        {
            get { return _canStartInstall; }
            set
            {
                if (_canStartInstall != value)
                {
                    _canStartInstall = value;
                    RaisePropertyChanged(() => CanStartInstall);
                }
            }
        }

        public bool CanStopInstall
        {
            get { return _canStopInstall; }
            set
            {
                if (_canStopInstall != value)
                {
                    _canStopInstall = value;
                    RaisePropertyChanged(() => CanStopInstall);
                }
            }
        }

        /// <summary>
        /// Enabled only by cancellation and by files in use; completion and errors leave it false
        /// here.
        /// </summary>
        public bool CanClose
        {
            get { return _canClose; }
            set
            {
                if (_canClose != value)
                {
                    _canClose = value;
                    RaisePropertyChanged(() => CanClose);
                }
            }
        }
    }
}
