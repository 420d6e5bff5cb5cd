/*
 * At startup, asks the finder for conflicting processes and exposes their names. On confirm, it
 * closes the dialog and asks the closer to end those processes. Back on the UI thread, it either
 * shows a message listing the processes that could not be closed or runs the confirm action. Deny
 * keeps the base behaviour.
 */
using System.Diagnostics;
using System.Linq;
using GalaSoft.MvvmLight.Threading;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.RunningApps
{
    /// <summary>
    /// Lists the conflicting applications; confirming closes (or kills) them and runs the confirm
    /// action only when all are gone, otherwise it shows what could not be closed.
    /// </summary>
    public class RunningAppsDialogViewModel : BaseDialogViewModel
    {
        private readonly IConflictingRunningApplicationsFinder _conflictingRunningApplicationsFinder;
        private readonly IConflictingRunningApplicationsCloser _conflictingRunningApplicationsCloser;
        /// <summary>
        /// Starts as an empty array, so Confirm still has an array to pass even if Startup never
        /// ran.
        /// </summary>
        private Process[] _runningApps = new Process[0];
        private string[] _runningAppNames;

        public RunningAppsDialogViewModel(IDialogService dialogService,
            IConflictingRunningApplicationsFinder conflictingRunningApplicationsFinder,
            IConflictingRunningApplicationsCloser conflictingRunningApplicationsCloser) : base(dialogService)
        {
            _conflictingRunningApplicationsFinder = conflictingRunningApplicationsFinder;
            _conflictingRunningApplicationsCloser = conflictingRunningApplicationsCloser;
        }

        public string Message => "Następujące aplikacje muszą zostać zamknięte przed kontynuowaniem. Niezapisane dane mogą zostać utracone. Czy zamknąć je teraz?";

        public string[] RunningAppNames
        {
            get { return _runningAppNames; }
            set
            {
                // Raises PropertyChanged on every set, even when the same array is assigned again.
                _runningAppNames = value;
                RaisePropertyChanged(() => RunningAppNames);
            }
        }

        public override void Startup()
        {
            // A null result from the finder becomes an empty array, so the names list is empty
            // rather than null.
            _runningApps = _conflictingRunningApplicationsFinder.FindRunningApplications()?.ToArray() ?? new Process[0];
            RunningAppNames = _runningApps.Select(x => x.ProcessName).ToArray();
        }

        /// <summary>
        /// An async void override: the command does not wait for it, so the dialog closes at once
        /// and the rest runs after the closer's task ends.
        /// </summary>
        protected override async void Confirm()
        {
            DialogService.CloseDialog();

            var errors = await _conflictingRunningApplicationsCloser.TryCloseConflictingRunningApps(_runningApps);

            // The await may resume off the UI thread, so showing a dialog and running the action
            // are marshalled back to it; when already on the UI thread, the work runs at once.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (errors.Any())
                {
                    // Example: two failures give one message naming both processes with their
                    // reasons; the confirm action is then not run.
                    DialogService.Show(DialogFactory.CreateMessageDialog(
                        "Nie udało się zamknąć aplikacji: " + string.Join(", ", errors.Select(x => x.ProcessName + " (" + x.Message + ")"))));
                    return;
                }

                ConfirmAction?.Invoke();
            });
        }
    }
}
