/*
 * Forwards message requests to a single replaceable handler. SetHandler stores the latest handler,
 * overwriting any earlier one, and RequestShowMessage passes the title and message to it.
 */
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Messaging
{
    public class MessageArgs
    {
        public string Title { get; }
        public string Message { get; }

        public MessageArgs(string title, string message)
        {
            Title = title;
            Message = message;
        }
    }

    public class MessagingService : IMessagingService
    {
        private Func<MessageArgs, Task> _handler;

        public void SetHandler(Func<MessageArgs, Task> handler)
        {
            _handler = handler;
        }

        public Task RequestShowMessage(MessageArgs message)
        {
            // With no handler set, the result is null rather than a Task.
            return _handler?.Invoke(message);
        }
    }
}
