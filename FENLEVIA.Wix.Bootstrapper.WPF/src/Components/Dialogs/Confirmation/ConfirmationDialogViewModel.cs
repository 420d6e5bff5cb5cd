/*
 * Reuses the message dialog's text and its confirm and deny commands unchanged, under a separate
 * type for confirmation dialogs.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Message;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Confirmation
{
    public class ConfirmationDialogViewModel : MessageDialogViewModel
    {
        public ConfirmationDialogViewModel(IDialogService dialogService) : base(dialogService)
        {
        }
    }
}
