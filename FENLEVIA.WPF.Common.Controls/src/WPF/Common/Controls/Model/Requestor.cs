/*
 * Lets one side raise a request and another side handle it through a single stored callback. It
 * also defines a payload holding a title, a message and a continuation that takes a message box
 * result.
 */
using System;

namespace FENLEVIA.WPF.Common.Controls.Model
{
    public class Requestor : IDisposable
    {
        public Action<object> RequestedCallback { get; private set; }

        /// <summary>
        /// Holds only one callback, so a second Attach replaces the first.
        /// </summary>
        public void Attach(Action<object> requestedCallback)
        {
            RequestedCallback = requestedCallback;
        }
        public void Detach()
        {
            RequestedCallback = null;
        }

        /// <summary>
        /// Does nothing while no callback is attached.
        /// </summary>
        public void Request(object payload = null)
        {
            RequestedCallback?.Invoke(payload);
        }

        public void Dispose()
        {
            Detach();
        }
    }

    public class MessageRequestPayload
    {
        public string Title { get; }
        public string Message { get; }
        /// <summary>
        /// Given the MessageBoxResult, produces the Task to run next.
        /// </summary>
        public Func<System.Windows.MessageBoxResult, System.Threading.Tasks.Task> ContinuationFactory { get; }

        public MessageRequestPayload(string title, string message, Func<System.Windows.MessageBoxResult, System.Threading.Tasks.Task> continuationFactory)
        {
            Title = title;
            Message = message;
            ContinuationFactory = continuationFactory;
        }
    }
}
