/*
 * Shows dialogs by raising events rather than opening windows. Show passes the dialog to
 * DialogShown subscribers and CloseDialog signals DialogClosed, so nothing appears unless some
 * view has subscribed.
 */
using System;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs
{
    public class StandardDialogService : IDialogService
    {
        public event EventHandler<Dialog> DialogShown;
        public event EventHandler DialogClosed;

        public void Show(Dialog dialog)
        {
            DialogShown?.Invoke(this, dialog);
        }

        public void CloseDialog()
        {
            DialogClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
