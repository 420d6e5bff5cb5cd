using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Host;
using FENLEVIA.Zwolnienia.Client.Status;
using FENLEVIA.Zwolnienia.Client.Toolbar;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client
{
    public class ShellViewModel : AppConductorBase<IPage>
    {
        public ToolbarViewModel Toolbar { get; }

        public HostViewModel Host { get; }

        public StatusViewModel Status { get; }

        /// <summary>
        /// The host is activated as the conducted item before the toolbar is initialized, so
        /// toolbar navigation has an active host to work with.
        /// </summary>
        public ShellViewModel(BaseInjectionParameters p, ToolbarViewModel toolbar, HostViewModel host, StatusViewModel status) : base(p)
        {
            ActivateItemAsync(host);

            Status = status;
            Toolbar = toolbar;
            Toolbar.Initialize();
        }

        /// <summary>
        /// Delegates to the toolbar, which owns the page list and its indexing.
        /// </summary>
        public Task NavigateToPageAtIndex(int index)
        {
            return Toolbar.NavigateToPageAtIndex(index);
        }
    }
}
