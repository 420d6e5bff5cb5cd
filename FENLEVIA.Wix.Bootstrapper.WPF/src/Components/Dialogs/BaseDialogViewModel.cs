/*
 * Gives dialog view models confirm and deny commands. Each command first closes the current dialog
 * through the dialog service, then runs the action set by whoever opened the dialog.
 */
using System;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs
{
    /// <summary>
    /// Base class for dialogs; confirming or denying closes the dialog and then runs the matching
    /// action, if any.
    /// </summary>
    public abstract class BaseDialogViewModel : ViewModelBase
    {
        protected readonly IDialogService DialogService;

        protected BaseDialogViewModel(IDialogService dialogService)
        {
            DialogService = dialogService;

            ConfirmCommand = new RelayCommand(Confirm);
            DenyCommand = new RelayCommand(Deny);
        }

        public Action ConfirmAction { get; set; }
        public Action DenyAction { get; set; }

        public ICommand ConfirmCommand { get; private set; }
        public ICommand DenyCommand { get; private set; }

        /// <summary>
        /// Empty hook for subclasses that load data when the dialog starts; the running-apps dialog
        /// fills its process list here.
        /// </summary>
        public virtual void Startup()
        {
        }

        protected virtual void Confirm()
        {
            // The action runs only after the close request, so it sees this dialog already
            // dismissed.
            DialogService.CloseDialog();
            ConfirmAction?.Invoke();
        }

        protected virtual void Deny()
        {
            DialogService.CloseDialog();
            // A null DenyAction still closes the dialog; nothing else happens.
            DenyAction?.Invoke();
        }
    }
}
