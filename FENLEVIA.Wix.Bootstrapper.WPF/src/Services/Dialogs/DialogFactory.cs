/*
 * Builds dialogs by resolving a view model and its view from the default SimpleIoc container and
 * pairing them in a Dialog. It then sets the confirm and deny callbacks and the message text for
 * each dialog kind. SimpleIoc's GetInstance returns the cached default instance, so repeated calls
 * reuse one view model and view per type. Each call therefore overwrites the callbacks and message
 * set by the previous one.
 */
using System;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Ioc;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Confirmation;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.LicenseAgreement;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Message;
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.RunningApps;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs
{
    public static class DialogFactory
    {
        public static Dialog CreateConfirmationDialog(string message, Action confirmAction = null, Action denyAction = null)
        {
            var dialog = Create<ConfirmationDialogViewModel, ConfirmationDialogView>();

            // Null actions are stored as given, so a dialog built without callbacks has none to
            // run.
            dialog.ViewModel.ConfirmAction = confirmAction;
            dialog.ViewModel.DenyAction = denyAction;

            // The pattern match reaches the type-specific Message property through the Dialog's
            // ViewModel.
            if (dialog.ViewModel is ConfirmationDialogViewModel vm)
            {
                vm.Message = message;
            }

            return dialog;
        }

        public static Dialog CreateMessageDialog(string message, Action closeAction = null)
        {
            var dialog = Create<MessageDialogViewModel, MessageDialogView>();

            // The same action is set for confirm and deny, so closing the message either way runs
            // closeAction.
            dialog.ViewModel.ConfirmAction = closeAction;
            dialog.ViewModel.DenyAction = closeAction;

            if (dialog.ViewModel is MessageDialogViewModel vm)
            {
                vm.Message = message;
            }

            return dialog;
        }

        public static Dialog CreateRunningAppsDialog(Action confirmAction)
        {
            var dialog = Create<RunningAppsDialogViewModel, RunningAppsDialogView>();

            // Only the confirm action is set. The deny action keeps whatever the resolved view
            // model already holds.
            dialog.ViewModel.ConfirmAction = confirmAction;

            return dialog;
        }

        public static Dialog CreateLicenseAgreementDialog()
        {
            return Create<LicenseAgreementDialogViewModel, LicenseAgreementDialogView>();
        }

        /// <summary>
        /// Both type arguments must be registered in the container. The constraints restrict them
        /// to the dialog view model base and a WPF UserControl.
        /// </summary>
        private static Dialog Create<TDialogViewModel, TDialogView>() where TDialogViewModel : BaseDialogViewModel
            where TDialogView : UserControl
        {
            var viewModel = SimpleIoc.Default.GetInstance<TDialogViewModel>();
            var view = SimpleIoc.Default.GetInstance<TDialogView>();

            return new Dialog(viewModel, view);
        }
    }
}
