using System;
using System.Collections.Concurrent;
using System.Threading;

namespace FENLEVIA.Common.Utils
{
	/// <summary>
	/// A synchronization context with a thread of its own, named after the context, that runs the
	/// posted callbacks one at a time in order. Dispose lets the queued callbacks finish.
	/// </summary>
	public class ActiveSynchronizationContext : SynchronizationContext, IDisposable
	{
		private BlockingCollection<Action> _callbacks = new BlockingCollection<Action>();
		private Thread _thread;

		public ActiveSynchronizationContext(string name)
		{
			this._thread = ThreadingUtils.InvokeAsync(name, () =>
			{
				SynchronizationContext.SetSynchronizationContext(this);
				this._callbacks.ForEach(callback => callback());
			});
		}

		public override void Post(SendOrPostCallback callback, object state)
		{
			this._callbacks.Add(() => callback(state));
		}

		/// <summary>
		/// Runs inline on the context's own thread; elsewhere waits for the callback and rethrows
		/// its exception wrapped in a CrossThreadException.
		/// </summary>
		public override void Send(SendOrPostCallback callback, object state)
		{
			if (Thread.CurrentThread == this._thread)
				callback(state);
			else
			{
				Exception exception = null;
				using (var waitHandle = new ManualResetEvent(false))
				{
					this._callbacks.Add(() =>
					{
						try
						{
							callback(state);
						}
						catch (Exception ex)
						{
							exception = ex;
						}
						finally
						{
							waitHandle.Set();
						}
					});
					waitHandle.WaitOne();
				}
				if (exception != null)
					throw new CrossThreadException(exception.Message, exception);
			}
		}

		public override SynchronizationContext CreateCopy() => this;

		public void Dispose()
		{
			this._callbacks.CompleteAdding();
			if (Thread.CurrentThread != this._thread)
				this._thread.WaitEnd();
		}
	}
}
