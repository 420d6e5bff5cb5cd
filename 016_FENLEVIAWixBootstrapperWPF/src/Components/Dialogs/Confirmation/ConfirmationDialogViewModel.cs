using FENLEVIA.Wix.Bootstrapper.WPF.Services.Dialogs;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Dialogs.Confirmation
{
    public class ConfirmationDialogViewModel : BaseDialogViewModel
    {
        private string _message;

        public ConfirmationDialogViewModel(IDialogService dialogService) : base(dialogService)
        {
        }

        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }
    }
}
