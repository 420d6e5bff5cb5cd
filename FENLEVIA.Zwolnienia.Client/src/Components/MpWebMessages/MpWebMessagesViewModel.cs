/*
 * Fetches news records from a provider, turns each into a WebMessageViewModel through a factory,
 * and exposes them as a bindable array. It repeats the structure of MpValsatraMessagesViewModel:
 * the constructor starts a load, RequestRefresh repeats it, and disposal disposes the current
 * children.
 */
using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.Common.Extensions;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Components.MpWebMessages.WebMessage;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;

namespace FENLEVIA.Zwolnienia.Client.Components.MpWebMessages
{
    public class MpWebMessagesViewModel : ExceptionHandlingViewModel
    {
        private WebMessageViewModel[] _Messages;
        private readonly IMpWebMessagesProvider _messagesProvider;
        private readonly IWebMessageViewModelFactory _messageFactory;

        public WebMessageViewModel[] Messages
        {
            get => _Messages;
            set
            {
                // The check compares references only, so a fresh array always notifies, even when
                // its items match the old ones.
                if (_Messages != value)
                {
                    _Messages = value;
                    NotifyOfPropertyChange(() => Messages);
                }
            }
        }

        public MpWebMessagesViewModel(
            BaseInjectionParameters p,
            IMpWebMessagesProvider messagesProvider,
            IWebMessageViewModelFactory messageFactory) : base(p)
        {
            _messagesProvider = messagesProvider;
            _messageFactory = messageFactory;
            SetMessagesAsync();
        }

        public Task RequestRefresh()
        {
            return SetMessagesAsync();
        }

        private async Task SetMessagesAsync()
        {
            var dtos = await _e.ExecuteAsync(() => _messagesProvider.Get(), this);
            // A null provider result yields a null array, not an empty one.
            Messages = await _e.ExecuteAsync(() => dtos
                ?.Select(d => _messageFactory.Create(d))?.ToArray());
        }

        protected override void OnDisposing()
        {
            // Null-conditional, because Messages stays null until a load has produced a non-null
            // result.
            Messages?.DisposeAll();
            base.OnDisposing();
        }
    }
}
