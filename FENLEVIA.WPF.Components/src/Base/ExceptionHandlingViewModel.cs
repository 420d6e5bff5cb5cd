using FENLEVIA.WPF.Components.Interfaces;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Components.Base
{
    /// <summary>
    /// Default implementation of IHandleErrors
    /// Wraps all controller calls in try catch block
    /// Indicates error busy state
    /// </summary>
    public class ExceptionHandlingViewModel : ViewModelBase, IHandleErrors, IBusyIndicator
    {
        private bool _IsBusy;
        public bool IsBusy
        {
            get => _IsBusy;
            set
            {
                if (_IsBusy != value)
                {
                    _IsBusy = value;
                    NotifyOfPropertyChange(() => IsBusy);
                }
            }
        }

        private string _Error;
        public string Error
        {
            get => _Error;
            set
            {
                if (_Error != value)
                {
                    _Error = value;
                    NotifyOfPropertyChange(() => Error);
                }
            }
        }

        protected readonly IErrorHandler _e;

        public ExceptionHandlingViewModel(BaseInjectionParameters p) : base(p)
        {
            // The handler is created for this instance, so caught errors come back through OnError
            // on this view model.
            _e = p.ErrorHandlerFactory.Create(this);
        }

        /// <summary>
        /// Called after an error occured
        /// Can be used to open the error dialog
        /// </summary>
        protected virtual Task OnExecutionError() => Task.FromResult(true);

        /// <summary>
        /// Entry point for the error handler: shows the translated message, then runs the subclass
        /// hook. The original exception is not used here.
        /// </summary>
        public async Task OnError(string translated, Exception original)
        {
            Error = translated;
            await OnExecutionError();
        }
    }
}
