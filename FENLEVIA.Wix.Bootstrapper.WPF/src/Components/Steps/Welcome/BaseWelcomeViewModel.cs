/*
 * Adds a bindable welcome message to the step base. Each concrete welcome step sets it once from
 * its constructor.
 */
using GalaSoft.MvvmLight;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps.Welcome
{
    public abstract class BaseWelcomeViewModel : BaseStepViewModel
    {
        private string _welcomeMessage;

        protected BaseWelcomeViewModel(IRouter router) : base(router)
        {
        }

        public string WelcomeMessage
        {
            get { return _welcomeMessage; }
            set
            {
                // Comparing first skips the change notification when the same text is assigned
                // again, so bound views refresh only on a real change.
                if (_welcomeMessage != value)
                {
                    _welcomeMessage = value;
                    RaisePropertyChanged(() => WelcomeMessage);
                }
            }
        }
    }
}
