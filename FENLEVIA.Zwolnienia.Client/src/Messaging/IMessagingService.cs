/*
 * Contract for setting an asynchronous MessageArgs handler and for asynchronously requesting that
 * a message be shown.
 */
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Messaging;

public interface IMessagingService
{
    void SetHandler(Func<MessageArgs, Task> handler);

    Task RequestShowMessage(MessageArgs message);
}
