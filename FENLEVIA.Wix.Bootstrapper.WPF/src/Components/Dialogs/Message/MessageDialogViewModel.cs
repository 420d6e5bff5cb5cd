/*
 * A dialog that shows one message text, with the base confirm and deny commands.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Message
{
    public class MessageDialogViewModel : BaseDialogViewModel
    {
        private string _message;

        public MessageDialogViewModel(IDialogService dialogService) : base(dialogService)
        {
        }

        public string Message
        {
            get { return _message; }
            set
            {
                // PropertyChanged is raised only on a real change, so setting the same text again
                // does not refresh bindings.
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }
    }
}
