using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Host;
using FENLEVIA.Zwolnienia.Client.Status;
using FENLEVIA.Zwolnienia.Client.Toolbar;
using System.Threading.Tasks;
using Caliburn.Micro;

namespace FENLEVIA.Zwolnienia.Client
{
    public class ShellViewModel : AppConductorBase<IPage>
    {
        public ToolbarViewModel Toolbar { get; }

        public HostViewModel Host { get; }

        public StatusViewModel Status { get; }

        /// <summary>
        /// The host is conducted with the shell (activated and closed with it) before the toolbar is
        /// initialized, so toolbar navigation has a host to work with.
        /// </summary>
        public ShellViewModel(BaseInjectionParameters p, ToolbarViewModel toolbar, HostViewModel host, StatusViewModel status) : base(p)
        {
            host.ConductWith(this);
            Host = host;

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
