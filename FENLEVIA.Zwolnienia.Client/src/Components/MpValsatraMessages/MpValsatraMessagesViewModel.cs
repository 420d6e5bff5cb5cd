/*
 * Loads message records from a provider, wraps each one in a child view model made by a factory,
 * and publishes them as an array that notifies bindings when replaced. The constructor starts the
 * first load, and RequestRefresh runs the same load again and returns its task so a caller can
 * await it.
 */
using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.Common.Extensions;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages.ValsatraMessage;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;

namespace FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages
{
    public class MpValsatraMessagesViewModel : ExceptionHandlingViewModel
    {
        private ValsatraMessageViewModel[] _Messages;
        private readonly IMpValsaTraMessagesProvider _messagesProvider;
        private readonly IValsatraMessageViewModelFactory _messageFactory;

        public ValsatraMessageViewModel[] Messages
        {
            get => _Messages;
            set
            {
                // This is a reference comparison, so assigning the same array instance raises no
                // notification, while a new array with equal contents does.
                if (_Messages != value)
                {
                    _Messages = value;
                    NotifyOfPropertyChange(() => Messages);
                }
            }
        }

        public MpValsatraMessagesViewModel(
            BaseInjectionParameters p,
            IMpValsaTraMessagesProvider messagesProvider,
            IValsatraMessageViewModelFactory messageFactory) : base(p)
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
            // If the provider returns null, Messages becomes null rather than an empty array,
            // because both Select and ToArray are called null-conditionally.
            Messages = await _e.ExecuteAsync(() => dtos
                ?.Select(d => _messageFactory.Create(d))?.ToArray());
        }

        protected override void OnDisposing()
        {
            Messages?.DisposeAll();
            base.OnDisposing();
        }
    }
}
