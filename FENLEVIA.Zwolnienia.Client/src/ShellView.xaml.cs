/*
 * The main window's code-behind, which makes itself the shared messaging service's handler at
 * construction. It shows each requested message's title and text as a message dialog, from a task
 * started through Task.Factory.StartNew.
 */
using FENLEVIA.WPF.Common.Controls.Controls;
using FENLEVIA.Zwolnienia.Client.Messaging;
using System.Threading.Tasks;
using System.Windows;

namespace FENLEVIA.Zwolnienia.Client
{
    public partial class ShellView
    {
        private readonly IMessagingService _messagingService;

        public ShellView(IMessagingService messagingService)
        {
            InitializeComponent();
            _messagingService = messagingService;
            _messagingService.SetHandler(OnMessageRequested);
        }

        private Task OnMessageRequested(MessageArgs arg)
        {
            return Task.Factory.StartNew(() =>
            {
                return this.ShowMessage(arg.Title, arg.Message);
            });
        }
    }
}
