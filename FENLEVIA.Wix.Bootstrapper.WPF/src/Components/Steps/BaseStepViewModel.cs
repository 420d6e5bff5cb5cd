/*
 * Base for the installer's wizard steps. It wires the Next, Back and Close commands to the
 * injected router, so every step moves through the wizard by delegating navigation to it.
 */
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Routing;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps
{
    public abstract class BaseStepViewModel : ViewModelBase
    {
        protected readonly IRouter Router;

        protected BaseStepViewModel(IRouter router)
        {
            Router = router;

            // Each command calls the router only when it runs. The setters are public, so a
            // derived step can replace a command after this constructor finishes.
            NextCommand = new RelayCommand(() => { Router.GoToNextStep(); });
            BackCommand = new RelayCommand(() => { Router.GoToPreviousStep(); });
            CloseCommand = new RelayCommand(() => { Router.Exit(); });
        }

        public ICommand NextCommand { get; set; }
        public ICommand BackCommand { get; set; }
        public ICommand CloseCommand { get; set; }
    }
}
