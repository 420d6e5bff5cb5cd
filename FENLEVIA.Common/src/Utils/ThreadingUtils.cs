using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace FENLEVIA.Common.Utils
{
	public static class ThreadingUtils
	{
		/// <summary>
		/// Runs the action on a new background thread, named when a name is given, already started.
		/// </summary>
		public static Thread InvokeAsync(Action action) => InvokeAsync(null, action);

		public static Thread InvokeAsync(string name, Action action)
		{
			var thread = new Thread(() => action()) { IsBackground = true };
			if (name != null)
				thread.Name = name;
			thread.Start();
			return thread;
		}

		public static void LockedInvoke(this object lockObject, Action action)
		{
			lock (lockObject)
				action();
		}

		public static T LockedInvoke<T>(this object lockObject, Func<T> func)
		{
			lock (lockObject)
				return func();
		}

		/// <summary>
		/// Waits for the thread to end; returns at once when called from the thread itself.
		/// </summary>
		public static void WaitEnd(this Thread thread)
		{
			if (thread != Thread.CurrentThread)
				thread.Join();
		}

		public static void WaitEnd(IEnumerable<Thread> threads)
		{
			foreach (var thread in threads)
				thread.WaitEnd();
		}

		/// <summary>
		/// Runs the action on the invoker's thread and waits for it; directly when already there.
		/// </summary>
		public static void SafeInvoke(this ISynchronizeInvoke synchronizeInvoke, Action action)
		{
			if (synchronizeInvoke.InvokeRequired)
				synchronizeInvoke.Invoke(action, null);
			else
				action();
		}

		/// <summary>
		/// Queues the action on the invoker's thread without waiting.
		/// </summary>
		public static void SafeInvokeAsync(this ISynchronizeInvoke synchronizeInvoke, Action action)
		{
			synchronizeInvoke.BeginInvoke(action, null);
		}
	}
}
