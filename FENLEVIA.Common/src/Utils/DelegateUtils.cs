using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace FENLEVIA.Common.Utils
{
	/// <summary>
	/// Null-safe invocation: a null delegate does nothing (or gives the default value); exceptions
	/// thrown by the delegate reach the caller unchanged.
	/// </summary>
	public static class DelegateUtils
	{
		public static void SafeInvoke(this Action action) => action?.Invoke();

		public static void SafeInvoke<T>(this Action<T> action, T arg) => action?.Invoke(arg);

		public static T SafeInvoke<T>(this Func<T> func, T defaultValue) => func != null ? func() : defaultValue;

		public static void SafeInvoke(this EventHandler handler, object sender, EventArgs args) => handler?.Invoke(sender, args);

		public static void SafeInvoke<TEventArgs>(this EventHandler<TEventArgs> handler, object sender, TEventArgs args) => handler?.Invoke(sender, args);

		public static void SafeInvoke(this Delegate handler, params object[] args)
		{
			if (handler == null)
				return;
			try
			{
				handler.DynamicInvoke(args);
			}
			catch (TargetInvocationException ex) when (ex.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
		}

		/// <summary>
		/// One action running first, then second; either may be null.
		/// </summary>
		public static Action Join(this Action first, Action second)
		{
			if (first == null)
				return second ?? (() => { });
			if (second == null)
				return first;
			return () =>
			{
				first();
				second();
			};
		}
	}
}
