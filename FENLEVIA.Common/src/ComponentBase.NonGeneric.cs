/*
 * Gives components one shared set of events with protected helpers that raise them: debug
 * messages, errors, property change notifications and disposal. Each helper goes through
 * SafeInvoke, so an event with no subscribers is skipped. The formatted RaiseDebug overloads build
 * the message with string.Format before wrapping it. Every debug overload ends in the virtual
 * RaiseDebug(object, DebugEventArgs), so a subclass can override that one method to reroute all
 * debug output.
 */
using FENLEVIA.Common.Logs;
using FENLEVIA.Common.Utils;
using System;
using System.ComponentModel;

namespace FENLEVIA.Common
{
	/// <summary>
	/// Base of every component: debug and error events, property change notification and a
	/// dispose that runs DisposeComponent once.
	/// </summary>
	public abstract class ComponentBase : IComponent, INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Properties

		public bool Disposed { get; private set; }

		#endregion


		#region Events

		public event DebugEventHandler Debug;
		public event ErrorEventHandler OnError;
		public event EventHandler OnDispose;
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion


		#region Raise

		protected void RaisePropertyChanging(string propertyName)
		{
			this.PropertyChanging.SafeInvoke(this, new PropertyChangingEventArgs(propertyName));
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			this.PropertyChanged.SafeInvoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void RaiseDebug(string message)
		{
			this.RaiseDebug(this, new DebugEventArgs(message));
		}

		protected void RaiseDebug(string format, params object[] args)
		{
			this.RaiseDebug(this, new DebugEventArgs(format.FormatArgs(args)));
		}

		protected void RaiseDebug(LogLevel logLevel, string message)
		{
			this.RaiseDebug(this, new DebugEventArgs(message, logLevel));
		}

		protected void RaiseDebug(LogLevel logLevel, string format, params object[] args)
		{
			this.RaiseDebug(this, new DebugEventArgs(format.FormatArgs(args), logLevel));
		}

		protected void RaiseDebug(ComponentBase sender, string message)
		{
			this.RaiseDebug(sender, new DebugEventArgs(message));
		}

		/// <summary>
		/// The one overridable sink for debug messages. The sender passed in is kept, so a
		/// component can relay another component's messages with that component as sender.
		/// </summary>
		protected virtual void RaiseDebug(object sender, DebugEventArgs args)
		{
			this.Debug.SafeInvoke(sender, args);
		}

		protected void RaiseError(Exception exception)
		{
			this.RaiseError(this, new ErrorEventArgs(exception));
		}

		protected virtual void RaiseError(object sender, ErrorEventArgs args)
		{
			this.OnError.SafeInvoke(sender, args);
		}

		#endregion


		#region Dispose

		public void Dispose()
		{
			if (this.Disposed)
				return;

			// Disposed is set before DisposeComponent runs, so a Dispose call made again from
			// inside the override or from an OnDispose handler returns at once.
			this.Disposed = true;
			this.DisposeComponent();
			this.OnDispose.SafeInvoke(this, EventArgs.Empty);
		}

		protected virtual void DisposeComponent()
		{ }

		#endregion
	}
}
