/*
 * Lets code written against ISynchronizeInvoke run calls on a SynchronizationContext. BeginInvoke
 * posts a wrapper that stores the delegate's result or exception in a private AsyncResult and then
 * signals it. EndInvoke blocks on that signal and rethrows any stored exception wrapped in
 * CrossThreadException. Invoke relies on the context's Send to block until the call has run, then
 * returns the result the callback captured.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace FENLEVIA.Common.Utils
{
	/// <summary>
	/// ISynchronizeInvoke over a synchronization context: Invoke sends, BeginInvoke posts.
	/// </summary>
	public class SynchronizeInvoke : ISynchronizeInvoke
	{
		private SynchronizationContext _context;

		public SynchronizeInvoke(SynchronizationContext context)
		{
			this._context = context;
		}

		/// <summary>
		/// Not required only on a thread whose current context is this one.
		/// </summary>
		public bool InvokeRequired => SynchronizationContext.Current != this._context;

		public IAsyncResult BeginInvoke(Delegate method, object[] args)
		{
			var result = new AsyncResult();
			this._context.Post(state =>
			{
				try
				{
					result.Result = Call(method, args);
				}
				catch (Exception ex)
				{
					result.Exception = ex;
				}
				finally
				{
					// Completing in finally signals any waiter even when the call threw, so
					// EndInvoke is released and can rethrow.
					result.Complete();
				}
			}, null);
			return result;
		}

		public object EndInvoke(IAsyncResult asyncResult)
		{
			var result = (AsyncResult)asyncResult;
			result.AsyncWaitHandle.WaitOne();
			if (result.Exception != null)
				throw new CrossThreadException(result.Exception.Message, result.Exception);
			return result.Result;
		}

		public object Invoke(Delegate method, object[] args)
		{
			object result = null;
			// The exception from Call is not caught here, so how it reaches the caller depends on
			// how the context's Send reports it.
			this._context.Send(state => result = Call(method, args), null);
			return result;
		}

		/// <summary>
		/// Calls the delegate and lets its own exception through, not the reflection wrapper.
		/// </summary>
		private static object Call(Delegate method, object[] args)
		{
			try
			{
				return method.DynamicInvoke(args);
			}
			catch (TargetInvocationException ex) when (ex.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				// Never reached, because Throw always throws; C# still requires the catch block to
				// end in a throw or return.
				throw;
			}
		}

		private class AsyncResult : IAsyncResult
		{
			private ManualResetEvent _waitHandle = new ManualResetEvent(false);

			public object Result { get; set; }
			public Exception Exception { get; set; }
			public object AsyncState => null;
			public WaitHandle AsyncWaitHandle => this._waitHandle;
			public bool CompletedSynchronously => false;
			public bool IsCompleted { get; private set; }

			public void Complete()
			{
				this.IsCompleted = true;
				this._waitHandle.Set();
			}
		}
	}
}
