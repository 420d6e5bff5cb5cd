/*
 * Carries one event through its notification. It holds a session that gathers changes, jobs and
 * data per component, the ids of traversed components, and flags that handlers set to cancel or
 * stop propagation. The session exists only after SessionInitialize. The phase methods skip it
 * until then, but SessionCommit reads it directly, so the session must be created first.
 * SessionEnd raises OnSessionEndCommitted only after a SessionCommit, and Dispose disposes the
 * session only if one was created.
 */
using FENLEVIA.Common.Utils;
using System;
using System.Collections.Generic;

namespace FENLEVIA.Common
{
	/// <summary>
	/// An event notified through a tree of components. The event that starts a session creates the
	/// session from its builder, reports each handling phase to it and commits it at the end;
	/// components queue jobs and actions on it that run once the session is committed.
	/// </summary>
	public abstract class EventArgsBase<TEventSession, TEventArgs, TComponent> : EventArgs, IDebuggable, IDisposable
		where TEventSession : IEventSession
		where TEventArgs : EventArgsBase<TEventSession, TEventArgs, TComponent>
		where TComponent : ComponentBase<TEventSession, TEventArgs, TComponent>
	{
		#region Fields

		/// <summary>
		/// Kept from construction and used only by SessionInitialize, so no session is built until
		/// that call.
		/// </summary>
		private IEventSessionBuilder<TEventSession> _sessionBuilder;
		/// <summary>
		/// AddEventHandledAction fills this list and each EventHandled call empties it, so an
		/// action that was added runs at most once.
		/// </summary>
		private List<Action> _eventHandledActions = new List<Action>();
		private Dictionary<TComponent, List<Action<TEventArgs>>> _jobs = new Dictionary<TComponent, List<Action<TEventArgs>>>();
		/// <summary>
		/// Only SessionCommit sets this. SessionEnd checks it, so OnSessionEndCommitted fires only
		/// for a session that was committed.
		/// </summary>
		private bool _committed;

		#endregion


		#region .ctors

		protected EventArgsBase(IEventSessionBuilder<TEventSession> sessionBuilder)
		{
			this._sessionBuilder = sessionBuilder;
			this.StartEvent = true;
			this.Traversed = new HashSet<Guid>();
			this.ActionsInvoked = new HashSet<string>();
			this.ComponentsData = new Dictionary<TComponent, Dictionary<string, object>>();
		}

		#endregion


		#region Properties

		public TEventSession Session { get; private set; }
		public Guid SessionID { get; private set; }
		public bool StartEvent { get; set; }
		public bool SessionInitialized { get; private set; }
		public bool GhostEvent { get; set; }
		public bool Notifying { get; set; }
		/// <summary>
		/// Gives false before SessionInitialize instead of reading a Session that does not exist
		/// yet.
		/// </summary>
		public bool Changed => this.SessionInitialized && this.Session.HasChanges;

		public bool Cancel { get; set; }
		public bool PropagationCanceled { get; set; }
		public bool CancelPropagationStartup { get; set; }
		public Func<CancelPropagationBehavior> CancelPropagation { get; set; }
		public Action Callback { get; set; }

		public ComponentBase<TEventSession, TEventArgs, TComponent> SourceComponent { get; set; }
		public HashSet<Guid> Traversed { get; private set; }
		public HashSet<string> ActionsInvoked { get; private set; }
		public Dictionary<TComponent, Dictionary<string, object>> ComponentsData { get; private set; }

		#endregion


		#region Events

		public event DebugEventHandler Debug;
		public event EventHandler OnSessionCommitted;
		public event EventHandler OnSessionEndCommitted;

		#endregion


		#region Session

		public void SessionInitialize()
		{
			this.Session = this._sessionBuilder.Create();
			// Relays the session's debug messages through this event's Debug and keeps the session
			// as sender, so subscribers to the event also see them.
			this.Session.Debug += (sender, args) => this.Debug.SafeInvoke(sender, args);
			this.SessionID = Guid.NewGuid();
			this.SessionInitialized = true;
		}

		public void SessionBegin()
		{
			this.Debug.SafeInvoke(this, new DebugEventArgs("Session begin: {0}".FormatArgs(this.SessionID)));
		}

		public void SessionCommit()
		{
			// Commit is skipped when nothing changed, but the session still counts as committed
			// and OnSessionCommitted still fires.
			if (this.Session.HasChanges)
				this.Session.Commit();
			this._committed = true;
			this.OnSessionCommitted.SafeInvoke(this, EventArgs.Empty);
		}

		public void SessionEnd()
		{
			if (this._committed)
				this.OnSessionEndCommitted.SafeInvoke(this, EventArgs.Empty);
		}

		#endregion


		#region Event phases

		public void EventNotifyBegin()
		{
			this.Debug.SafeInvoke(this, new DebugEventArgs("Notify begin: {0}".FormatArgs(this.GetType().ToCleanGenericString())));
		}

		public void EventNotifying()
		{
			this.Debug.SafeInvoke(this, new DebugEventArgs("Notifying: {0}".FormatArgs(this.GetType().ToCleanGenericString())));
		}

		public void EventHandling()
		{
			// The null-conditional call makes this phase a no-op for the session until
			// SessionInitialize has run; the same holds in EventHandled and EventNotified.
			this.Session?.EventHandling(this);
		}

		/// <summary>
		/// Actions added while the event was handled (state machine transitions) run here, once.
		/// </summary>
		public void EventHandled()
		{
			this.Session?.EventHandled(this);
			// The list is copied and then cleared before the actions run. An action added while
			// they run goes into the emptied list and waits for the next EventHandled, so the list
			// being walked does not change.
			var actions = this._eventHandledActions.ToArray();
			this._eventHandledActions.Clear();
			actions.ForEach(action => action());
		}

		public void EventNotified()
		{
			this.Session?.EventNotified(this);
		}

		public void EventNotifyEnd()
		{
			this.Debug.SafeInvoke(this, new DebugEventArgs("Notify end: {0}".FormatArgs(this.GetType().ToCleanGenericString())));
		}

		public void AddEventHandledAction(Action action)
		{
			this._eventHandledActions.Add(action);
		}

		#endregion


		#region Jobs

		public bool HasJobs(TComponent component) => this._jobs.ContainsKey(component);

		/// <summary>
		/// Jobs are grouped per component in the order they are added; a component's list is
		/// created with its first job.
		/// </summary>
		public void AddJob(TComponent component, Action<TEventArgs> action)
		{
			if (!this._jobs.ContainsKey(component))
				this._jobs.Add(component, new List<Action<TEventArgs>>());
			this._jobs[component].Add(action);
		}

		/// <summary>
		/// A component with no jobs gets a new empty list rather than null, and adding to that list
		/// does not register a job.
		/// </summary>
		public IEnumerable<Action<TEventArgs>> Jobs(TComponent component) => this.HasJobs(component) ? this._jobs[component] : new List<Action<TEventArgs>>();

		#endregion


		#region Dispose

		public void Dispose()
		{
			// Only the session is disposed, and only when SessionInitialize created one.
			if (this.SessionInitialized)
				this.Session.Dispose();
		}

		#endregion
	}
}
