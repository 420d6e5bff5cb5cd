/*
 * Passes each ZlaChangeArgs given to NotifyChange on to the current Changed subscribers.
 */
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business {
	public class IssuedZlasChangesNotifier : IIssuedZlasChangesNotifier {
		public event Action<ZlaChangeArgs> Changed;

		public void NotifyChange(ZlaChangeArgs args) {
			// With no subscribers, Changed is null and the call does nothing.
			Changed?.Invoke(args);
		}
	}
}
