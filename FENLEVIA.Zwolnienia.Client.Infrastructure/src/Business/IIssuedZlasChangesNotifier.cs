/*
 * Contract pairing a Changed event with NotifyChange, which ZlaIssuer and ZlaCanceller call after
 * their commands are sent.
 */
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IIssuedZlasChangesNotifier
    {
        event Action<ZlaChangeArgs> Changed;

        void NotifyChange(ZlaChangeArgs change);
    }
}
