/*
 * Contract for showing and closing dialogs, with events raised when one is shown or closed.
 */
using System;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs
{
    public interface IDialogService
    {
        event EventHandler<Dialog> DialogShown;
        event EventHandler DialogClosed;

        void Show(Dialog dialog);
        void CloseDialog();
    }
}
