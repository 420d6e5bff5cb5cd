/*
 * Base for a tree of components that pass typed events down to attached children. Notify sets up a
 * session for a start event, then NotifyExecution hands the event to each child that observes that
 * exact type. Each child's HandleEvent checks traversal, cancellation and acceptance, handles the
 * event and recursively notifies its own children. Cancellation is evaluated lazily through the
 * event's CancelPropagation delegate, which also runs the component's state machines. After a
 * successful notification, registered invoker actions fire and the session commits. Jobs run on a
 * lazily started background thread that also backs the component's SynchronizationContext, and an
 * optional cycle thread loops until stopped.
 */
using FENLEVIA.Common.Logs;
using FENLEVIA.Common.Utils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace FENLEVIA.Common
{
	public abstract partial class ComponentBase<TEventSession, TEventArgs, TComponent> : ComponentBase
		where TEventSession: IEventSession
		where TEventArgs : EventArgsBase<TEventSession, TEventArgs, TComponent>
		where TComponent : ComponentBase<TEventSession, TEventArgs, TComponent>
	{
		#region Fields

		private List<IStateMachine> _stateMachines = new List<IStateMachine>();

		/// <summary>
		/// Filled by EventInvoker.Add and read in OnEventNotified; the two lists grow together, one
		/// entry each per registration.
		/// </summary>
		private List<Func<TEventArgs, Type, bool>> _invokerValidations = new List<Func<TEventArgs, Type, bool>>();
		private List<Action<TEventArgs, Type>> _invokerActions = new List<Action<TEventArgs, Type>>();

		// Jobs
		private Thread _jobsCycleThread = null;
		/// <summary>
		/// Created on the first AddJob and set back to null by StopJobsTask.
		/// </summary>
		private BlockingCollection<Action> _jobsActions = null;

		// Components
		private ISynchronizeInvoke _synchronizeInvoke = null;
		/// <summary>
		/// Keyed by the compile-time event type passed to Notify&lt;T&gt;, not the runtime type of
		/// the args.
		/// </summary>
		private Dictionary<Type, List<TComponent>> _componentsByType = new Dictionary<Type, List<TComponent>>();

		// Component Cycle
		private CancellableHandle _handle = new CancellableHandle();
		/// <summary>
		/// Non-null only while the loop started by StartComponentCycle is running.
		/// </summary>
		private Thread _componentCycleThread = null;

		#endregion

		#region .ctors

		protected ComponentBase()
		{
			// For example, a class A deriving from ComponentBase<S, E, B> throws here unless A
			// also derives from B.
			if (!typeof(TComponent).IsAssignableFrom(this.GetType()))
				throw new Exception("Component type {0} must inherit from type {1}".FormatArgs(this.GetType().Name, typeof(TComponent).Name));

			this.ComponentID = Guid.NewGuid();
			this.Components = new Dictionary<Guid, TComponent>();
		}

		#endregion


		#region Properties

		/// <summary>
		/// A holder object shared by reference across the component tree; null until
		/// SetMainComponent creates it or Attach copies it from another component.
		/// </summary>
		private ThreadStatic<TEventArgs> CurrentThreadStaticEvent { get; set; }

		public Guid ComponentID { get; private set; }

		public Dictionary<Guid, TComponent> Components { get; private set; }

		public virtual bool Enabled => true;

		/// <summary>
		/// Created on first access; invocations go through ComponentSynchronizationContext and so
		/// onto the jobs thread.
		/// </summary>
		public virtual ISynchronizeInvoke SynchronizeInvoke
		{
			get
			{
				if (this._synchronizeInvoke == null)
					this._synchronizeInvoke = new SynchronizeInvoke(new ComponentSynchronizationContext((TComponent)this));
				return this._synchronizeInvoke;
			}
		}

		public TEventArgs CurrentThreadEvent
		{
			get { return this.CurrentThreadStaticEvent.Value; }
			protected set { this.CurrentThreadStaticEvent.Value = value; }
		}

		#endregion


		#region Events

		public event EventHandler<StateMachineErrorEventArgs> OnStateMachineError;

		#endregion


		#region Debug

		protected override void RaiseDebug(Object sender, DebugEventArgs args)
		{
			// Debug output is dropped while the current thread's event is a ghost event, except at
			// Error level. The holder is null-checked first because reading CurrentThreadEvent
			// needs it.
			if (this.CurrentThreadStaticEvent == null || this.CurrentThreadEvent == null || !this.CurrentThreadEvent.GhostEvent || args.LogLevel == LogLevel.Error)
				base.RaiseDebug(sender, args);
		}

		#endregion


		#region Components

		public virtual void Attach(TComponent component)
		{
			// Adding a component whose ID is already attached does nothing.
			if (component == (TComponent)this)
				throw new ArgumentException("Cannot attach a component to itself");

			// Attach component event
			if (!this.Components.ContainsKey(component.ComponentID))
			{
				this.Components.Add(component.ComponentID, component);
				this._componentsByType.LockedInvoke(() => this._componentsByType.Clear());
				// Shares the thread-static holder between this component and the new child's
				// subtree.
				component.SetCurrentThreadEvent((TComponent)this);

				// Debug
				this.RaiseDebug("Attach: {0}", component);
			}
		}

		public virtual void Detach(TComponent component)
		{
			// Detach component event
			if (this.Components.ContainsKey(component.ComponentID))
			{
				// The per-type observer cache in _componentsByType is cleared here, so a
				// detached component no longer receives events of types cached before the detach.
				this.Components.Remove(component.ComponentID);
				this._componentsByType.LockedInvoke(() => this._componentsByType.Clear());

				// Debug
				this.RaiseDebug("Detach: {0}", component);
			}
		}

		protected override void DisposeComponent()
		{
			// Children are disposed before this component's cycles and jobs thread are stopped.
			base.DisposeComponent();

			// Detach child components
			this.Components.Values.ForEach(component => component.Dispose());

			// Dispose cycles
			this.StopCycles();
		}

		#endregion


		#region Set Current Thread Event

		private void SetCurrentThreadEvent(TComponent other)
		{
			// Set thread static event

			if (this.CurrentThreadStaticEvent == other.CurrentThreadStaticEvent)
				return;

			else if (this.CurrentThreadStaticEvent != null && other.CurrentThreadStaticEvent != null)
				throw new UnmanageableException("Multiple current thread static handler detected");

			else if (this.CurrentThreadStaticEvent == null)
			{
				// Copy and send to children
				this.CurrentThreadStaticEvent = other.CurrentThreadStaticEvent;
				// Children receive the holder from other, and the first check then returns at once
				// for those that already share it.
				Components.Values.ForEach(component => component.SetCurrentThreadEvent(other));
			}
			else
			{
				// Copy and send to children
				other.CurrentThreadStaticEvent = this.CurrentThreadStaticEvent;
				other.Components.Values.ForEach(component => component.SetCurrentThreadEvent((TComponent)this));
			}
		}
		#endregion


		#region Components Handling

		/// <summary>
		/// The observer list per event type is built on first use from the children present
		/// at that time; the cache is cleared on every attach or detach and then rebuilt.
		/// </summary>
		private IEnumerable<TComponent> HandlingComponents<T>() where T : TEventArgs =>
			this._componentsByType.LockedInvoke(() =>
			{
				// The child list is captured on first use for each type and reused until the next
				// Attach or Detach.
				if (!this._componentsByType.ContainsKey(typeof(T)))
					this._componentsByType.Add(typeof(T), this.Components.Values.Where(component => component is IEventObserver<TEventSession, TEventArgs, TComponent, T>).ToList());
				return this._componentsByType[typeof(T)];
			});
		#endregion


		#region Event Handling

		/// <summary>
		/// Beyond the component's own acceptance check, this wraps CancelPropagation so the state
		/// machines run only when cancellation is next evaluated. If any machine rejects the
		/// trigger and the earlier behavior was None, propagation is cancelled locally. All
		/// machines are asked and none skip, because every rejection is counted.
		/// </summary>
		private bool CanHandle<T>(T eventArgs)
			where T : TEventArgs
		{
			var accepted = false;
			// Disabled or non-observing components are not accepted, yet the delegate below is
			// still wrapped. HandleEvent then clears it without evaluating it, so the state
			// machines never run.
			if (this.Enabled && this is IEventObserver<TEventSession, TEventArgs, TComponent, T>)
				accepted = (this as IEventObserver<TEventSession, TEventArgs, TComponent, T>).AcceptableEvent(eventArgs); // Component specific

			// State machines
			var cancelPropagation = eventArgs.CancelPropagation;
			eventArgs.CancelPropagation = () =>
			{
				// The earlier delegate is evaluated first so a Locally or Everywhere it returns is
				// kept as is.
				var b = cancelPropagation.SafeInvoke(CancelPropagationBehavior.None);
				if (this._stateMachines.Count(stateMachine => !stateMachine.Handle<T>(eventArgs)) > 0 && b == CancelPropagationBehavior.None)
					b = CancelPropagationBehavior.Locally;
				return b;
			};

			return accepted;
		}

		private void HandleEvent<T>(T eventArgs)
			where T : TEventArgs
		{
			// Traversing
			if (this.CanTraverse(eventArgs))
			{
				// Cancel ?
				if (this.Canceled(eventArgs))
					return;

				// Specific handling for TEventArgs
				if (this.CanHandle(eventArgs))
				{
					// Prepare event handling
					this.OnEventBeforeHandling(eventArgs);

					// Debug
					this.RaiseDebug("Notify - Handling event, eventArgs=[{0}]", eventArgs.Changed ? eventArgs.ToString() : eventArgs.GetType().ToCleanGenericString());

					// Cancel ?
					if (this.Canceled(eventArgs))
						return;

					// Notify handling & handle event
					this.OnEventHandling(eventArgs);
					(this as IEventObserver<TEventSession, TEventArgs, TComponent, T>).HandleEvent(eventArgs);
					this.RaiseDebug("Notify - Event handled, canceled={0}", eventArgs.Cancel);
					this.OnEventHandled(eventArgs);

					// Cancel ?
					if (this.Canceled(eventArgs))
						return;

					// Notify event
					this.Notify(eventArgs);
				}

				// Reset callbacks
				eventArgs.Callback = null;
				eventArgs.CancelPropagation = null;
			}
		}

		private bool CanTraverse<T>(T eventArgs)
			where T : TEventArgs
		{
			// Be sure component have not already been traversed
			var b = !eventArgs.Traversed.Contains(this.ComponentID);
			if (b)
				eventArgs.Traversed.Add(this.ComponentID);
			return b;
		}

		/// <summary>
		/// Consumes the delegate: it is evaluated at most once and then cleared.
		/// </summary>
		private bool Canceled<T>(T eventArgs)
			where T : TEventArgs
		{
			// Already canceled ?
			var b = eventArgs.Cancel || eventArgs.PropagationCanceled;

			// Cancel propagation
			if (eventArgs.CancelPropagation != null)
			{
				var cancelPropagation = eventArgs.CancelPropagation();
				if (cancelPropagation != CancelPropagationBehavior.None)
					this.RaiseDebug("Notify - Propagation canceled ({0})", cancelPropagation);
				// Locally cancels only for this check. Everywhere also sets PropagationCanceled,
				// so later checks in other components return true. For example, a state machine
				// rejection (Locally) stops this child, while its siblings still receive the
				// event.
				b = b || cancelPropagation != CancelPropagationBehavior.None;
				if (cancelPropagation == CancelPropagationBehavior.Everywhere)
					eventArgs.PropagationCanceled = true;
				eventArgs.CancelPropagation = null;
			}
			return b;
		}
		#endregion


		#region Component Events

		/// <summary>
		/// Must run on the root before children are attached so Attach can pass the holder down.
		/// </summary>
		protected void SetMainComponent()
		{
			// Set main thread event ?
			this.CurrentThreadStaticEvent ??= new ThreadStatic<TEventArgs>();
		}

		protected void StartCycles(TEventArgs eventArgs)
		{
			// Only the component cycle starts here; the jobs thread starts lazily with the first
			// job.
			this.StartComponentCycle(eventArgs);
		}

		protected void StopCycles()
		{
			this.StopComponentCycle();
			this.StopJobsTask();
		}

		protected void HandleError(Action action)
		{
			this.HandleError(action, null);
		}

		protected void HandleError(Action action, Action<Exception> onError)
		{
			try
			{
				// UnmanageableException passes through unchanged; any other exception is reported
				// and handed to onError.
				action.SafeInvoke();
			}
			// Already handled exception: rethrow
			catch (UnmanageableException)
			{
				throw; // Unmanageable exception
			}

			// Handle any other exception
			catch (Exception ex)
			{
				this.RaiseError(ex);
				onError.SafeInvoke(ex); // Invoke error action
			}
		}

		protected T HandleError<T>(T defaultValue, Func<T> func)
		{
			return this.HandleError(defaultValue, func, null);
		}

		protected T HandleError<T>(T defaultValue, Func<T> func, Action<Exception> onError)
		{
			try
			{
				// Returns defaultValue when func fails with an exception other than
				// UnmanageableException.
				return func.SafeInvoke(defaultValue);
			}
			// Already handled exception: rethrow
			catch (UnmanageableException)
			{
				throw;
			}

			// Handle any other exception
			catch (Exception ex)
			{
				this.RaiseError(ex);
				onError.SafeInvoke(ex);

				return defaultValue;
			}
		}

		#endregion


		#region State Machines

		protected void Add(IStateMachine stateMachine)
		{
			// Debug & Error
			stateMachine.Debug += (sender, args) => this.RaiseDebug(args.Message);
			stateMachine.Error += (sender, args) => this.OnStateMachineError.SafeInvoke(sender, args);
			// Every registered machine is asked about every event this component handles.
			this._stateMachines.Add(stateMachine);
		}


		#region Synchronization Ccntext

		private class ComponentSynchronizationContext : SynchronizationContext
		{
			private TComponent _component;

			#region .ctors

			public ComponentSynchronizationContext(TComponent component)
			{
				this._component = component;
			}
			#endregion


			#region Methods

			public override void Post(SendOrPostCallback callback, object state)
			{
				// Add job
				this._component.AddJob(() => callback(state));
			}

			public override void Send(SendOrPostCallback callback, object state)
			{
				// Running inline on the jobs thread avoids waiting on a job that could only run
				// after the current one.
				if (Thread.CurrentThread == this._component._jobsCycleThread)
					callback(state);

				else
				{
					// Add job
					if (this._component.Disposed)
						throw new ObjectDisposedException(this._component.GetType().Name);
					var waitHandle = new ManualResetEvent(false);
					// The callback runs through the jobs loop, whose HandleError reports its
					// exceptions there; the finally still releases the waiting caller.
					this._component.AddJob(() =>
					{
						try
						{
							callback(state);
						}
						finally
						{
							waitHandle.Set();
						}
					});

					// Wait action
					waitHandle.WaitOne();
				}
			}

			public override SynchronizationContext CreateCopy()
			{
				// The copy targets the same component and therefore the same jobs queue.
				return new ComponentSynchronizationContext(this._component);
			}
			#endregion
		}


		#endregion

		#endregion

		#region Notify

		protected void Notify<T>(T eventArgs)
			where T : TEventArgs
		{
			this.Notify(eventArgs, null);
		}

		protected void Notify<T>(T eventArgs, Action<T> callback)
			where T : TEventArgs
		{
			if (eventArgs == null)
				throw new ArgumentNullException(nameof(eventArgs));

			// Enabled ?
			if (!this.Enabled)
				return;

			// Set source component
			if (eventArgs.SourceComponent == null)
				eventArgs.SourceComponent = this;

			// Intialize session ?
			var startEvent = eventArgs.StartEvent && !eventArgs.SessionInitialized;

			// Check startup propagation
			var startupCanceled = false;
			// The startup check runs once. If it cancels, nothing is notified and no session is
			// started or ended.
			if (eventArgs.CancelPropagationStartup && eventArgs.CancelPropagation != null)
			{
				startupCanceled = eventArgs.CancelPropagation() != CancelPropagationBehavior.None;
				eventArgs.CancelPropagationStartup = false;
				eventArgs.CancelPropagation = null;
			}

			if (startupCanceled)
				this.RaiseDebug("Notify - Propagation startup cancellation");
			else
				this.NotifyExecutionCompletion(eventArgs, callback, startEvent);
		}

		protected virtual void NotifyExecutionCompletion<T>(T eventArgs, Action<T> callback, Boolean startEvent)
			where T : TEventArgs
		{
			try
			{
				this.NotifyExecution(eventArgs, callback);
			}

			// Commit event ?
			finally
			{
				// Inner finally: the event is disposed even if SessionEnd throws, and both run
				// even if notification threw.
				if (startEvent)
				{
					try
					{
						eventArgs.SessionEnd();
						this.RaiseDebug("Notify - Session ended");
					}
					finally
					{
						eventArgs.Dispose();
					}
				}
			}
		}

		protected virtual void NotifyExecution<T>(T eventArgs, Action<T> callback)
			where T : TEventArgs
		{
			TEventArgs currentThreadEvent = null;

			try
			{
				// Current thread event ?
				if (this.CurrentThreadEvent != null)
					currentThreadEvent = this.CurrentThreadEvent;
				// The previous event is restored in the finally, but only when there was one.
				this.CurrentThreadEvent = eventArgs;

				// Intialize session ?
				var startEvent = eventArgs.StartEvent && !eventArgs.SessionInitialized;
				// Only the outermost Notify for these args runs the notify begin and end hooks;
				// nested Notify calls from children see Notifying already true.
				var notifying = !eventArgs.Notifying;
				if (notifying)
					eventArgs.Notifying = true;

				// New event
				if (startEvent)
				{
					// Ghost events only log their initial trace once initialized
					var ghostEvent = eventArgs.GhostEvent;
					var sw = Stopwatch.StartNew();

					this.RaiseDebug("Notify - Notifying initial event, eventArgs={0}", eventArgs);
					eventArgs.Debug += (sender, args) => this.RaiseDebug(args.LogLevel, "{0}  --  {1}", sender, args.Message);
					eventArgs.SessionInitialize();

					// The first trace was suppressed by the ghost filter in RaiseDebug. If
					// initialization clears GhostEvent, the trace is logged again with the time
					// SessionInitialize took.
					if (ghostEvent && !eventArgs.GhostEvent)
						this.RaiseDebug("Notify - Notifying initial event, eventArgs={0} (init time: {1})", eventArgs, sw.Elapsed);

					eventArgs.SessionBegin();
				}
				else if (notifying)
					this.RaiseDebug("Notify - Notifying event, eventArgs={0}", eventArgs);

				// Notfiy event
				if (notifying)
				{
					eventArgs.EventNotifyBegin();
					eventArgs.EventNotifying();
				}

				if (!this.Canceled(eventArgs))
				{
					// Join callbacks
					var callbackAction = eventArgs.Callback.Join(() => callback.SafeInvoke(eventArgs));
					eventArgs.Callback = null;

					// Notify components
					this.HandlingComponents<T>().ForEach(component =>
					{
						component.Item.HandleEvent(eventArgs);
						// Re-evaluated after each child, which also consumes any delegate that
						// child left.
						component.Break = this.Canceled(eventArgs);
					});

					if (!this.Canceled(eventArgs))
					{
						callbackAction();
						this.OnEventNotified(eventArgs);
					}
				}

				// End event ?
				if (notifying)
				{
					eventArgs.Notifying = false;
					eventArgs.EventNotified();
					eventArgs.EventNotifyEnd();
				}

				// Idle -> commit session ?
				if (startEvent)
				{
					this.RaiseDebug("Notify - Event notified, canceled={0}", eventArgs.Cancel);
					// Only Cancel blocks the commit; an event whose propagation was cancelled
					// everywhere still commits.
					if (!eventArgs.Cancel)
					{
						// Commit
						eventArgs.SessionCommit();
						this.RaiseDebug("Notify - Session committed");
					}
				}
			}
			finally
			{
				// Stack current thread event
				if (currentThreadEvent != null)
					this.CurrentThreadEvent = currentThreadEvent;
			}
		}
		#endregion


		#region On Even Handling

		protected virtual void OnEventBeforeHandling<T>(T eventArgs)
			where T : TEventArgs
		{ }

		
		protected virtual void OnEventHandling<T>(T eventArgs)
			where T : TEventArgs
		{
			eventArgs.EventHandling();
		}

		protected virtual void OnEventHandled<T>(T eventArgs)
			where T : TEventArgs
		{
			eventArgs.EventHandled();
		}

		protected virtual void OnEventNotified<T>(T eventArgs)
			where T : TEventArgs
		{
			// If any validation matches, every action is called and each filters by type itself.
			// For example, with two registrations for different source types, both actions run and
			// only the matching one acts.
			if (this._invokerValidations.Any(func => func(eventArgs, typeof(T))))
				this._invokerActions.ForEach(action => action(eventArgs, typeof(T)));
		}
		#endregion


		#region Session Data

		protected bool HasSessionData(TEventArgs eventArgs, String key)
		{
			// Data is stored per component inside the event args, so it lives as long as those
			// args.
			return eventArgs.ComponentsData.ContainsKey((TComponent)this) && eventArgs.ComponentsData[(TComponent)this].ContainsKey(key);
		}

		protected T SessionData<T>(TEventArgs eventArgs, String key)
		{
			if (!this.HasSessionData(eventArgs, key))
				throw new Exception("Session data {0} not found for component {1}".FormatArgs(key, (TComponent)this));
			// Throws if the key is missing, and the cast throws if the stored type differs from T.
			var data = (T)eventArgs.ComponentsData[(TComponent)this][key];
			return data;
		}

		protected void SessionData<T>(TEventArgs eventArgs, String key, T value)
		{
			if (!eventArgs.ComponentsData.ContainsKey((TComponent)this))
				eventArgs.ComponentsData.Add((TComponent)this, new Dictionary<string, object>());

			// Setting a key that is already present replaces its value.
			eventArgs.ComponentsData[(TComponent)this].AddOrReplace(key, value);
		}

		protected void RemoveSessionData(TEventArgs eventArgs, String key)
		{
			if (!this.HasSessionData(eventArgs, key))
				throw new Exception("Session data {0} not found for component {1}".FormatArgs(key, (TComponent)this));
			eventArgs.ComponentsData[(TComponent)this].Remove(key);
		}

		#endregion


		#region Jobs

		protected virtual bool JobsExecutionDebug => false;

		private void StartJobsTask() =>
			this.LockedInvoke(() =>
			{
				// Start jobs
				this._jobsActions ??= new BlockingCollection<Action>();
				// The ??= operators make repeat calls no-ops while the thread exists.
				this._jobsCycleThread ??= ThreadingUtils.InvokeAsync(this.GetType().Name + "Jobs", this.JobsTask);
			});

		private void StopJobsTask() =>
			// Stop jobs thread
			this.LockedInvoke(() =>
			{
				// CompleteAdding lets the thread finish and exit. The lock is held while waiting,
				// then the queue is dropped so a later AddJob starts a fresh thread.
				this._jobsActions?.CompleteAdding();
				this._jobsCycleThread?.WaitEnd();
				this._jobsActions?.Dispose();
				this._jobsActions = null;
				this._jobsCycleThread = null;
			});

		private void JobsTask()
		{
			try
			{
				this.RaiseDebug("JobsTask - Begin");
				// Each job goes through HandleError, so ordinary exceptions are reported without
				// leaving the loop; an UnmanageableException would end JobsTask.
				this._jobsActions.ForEach(HandleError);
			}

			finally
			{
				this.RaiseDebug("JobsTask - End");
			}
		}

		private Action JobsAction(TEventArgs eventArgs)
		{
			// Create action before jobs attachment in case eventArgs.Completed is true
			var actions = eventArgs.Jobs((TComponent)this);
			// The base ExecuteJobsAction throws NotImplementedException, which this HandleError
			// reports as an error unless a subclass overrides it.
			var jobsAction = new Action(() => HandleError(() => this.ExecuteJobsAction(args => actions.ForEach(action => action(args)))));
			return jobsAction;
		}

		private void AddJob(Action jobAction)
		{
			this.AddJob("Unknown", jobAction);
		}

		private void AddJob(String name, Action jobAction)
		{
			this.LockedInvoke(() =>
			{
				// Not disposing
				// Also exclude main thread local components creation/binding/unbinding (eg LocalFileDirectory and ViewObserver register VirtualFileSystemObserver when not disposing)
				// ... also there's no reason for jobs to be added when the component is disposed anyway
				if (!this.Disposed)
				{
					this.StartJobsTask();
					this._jobsActions.Add(() =>
					{
						if (this.JobsExecutionDebug)
							this.RaiseDebug("Job - Executing: {0}".FormatArgs(name));
						jobAction();
						if (this.JobsExecutionDebug)
							this.RaiseDebug("Job - Executed");
					});
				}
			});
		}

		protected void AddJob(TEventArgs eventArgs, Action action)
		{
			// Each call adds its own handler, so each action becomes a separate job after the
			// session end commits.
			eventArgs.OnSessionEndCommitted += (sender, args) => this.AddJob(action);
		}

		protected void AddJob(TEventArgs eventArgs, Action<TEventArgs> action)
		{
			// Add events components actions
			if (!eventArgs.HasJobs((TComponent)this))
				eventArgs.OnSessionEndCommitted += (sender, args) => this.AddJob(this.JobsAction(eventArgs));

			// Add component job to events component action
			eventArgs.AddJob((TComponent)this, action);
		}

		protected virtual void ExecuteJobsAction(Action<TEventArgs> action)
		{
			throw new NotImplementedException(nameof(ExecuteJobsAction));
		}

		#endregion


		#region Component cycle

		protected bool IsComponentCycle => this._componentCycleThread == Thread.CurrentThread;

		/// <summary>
		/// Checked only when StartCycles runs; the default never starts a cycle thread.
		/// </summary>
		protected virtual bool UseComponentCycle(TEventArgs eventArgs) => false;

		protected virtual void ComponentCycle(CancellableHandle handle) { }

		private void StartComponentCycle(TEventArgs eventArgs)
		{
			this.LockedInvoke(() =>
			{
				if (this.UseComponentCycle(eventArgs))
				{
					if (this._componentCycleThread == null)
					{
						// A fresh handle keeps a Cancel left from an earlier stop from ending the
						// new loop at once.
						this._handle = new CancellableHandle();
						this._componentCycleThread = ThreadingUtils.InvokeAsync(this.GetType().Name + "Cycle", () =>
						{
							// Begin
							this.RaiseDebug(this, "ComponentCycle - Begin");
							// Cancel is checked only between calls, so ComponentCycle overrides
							// must return or watch the handle for StopComponentCycle to finish.
							while (!this._handle.Cancel)
								this.ComponentCycle(this._handle);

							// End
							this.RaiseDebug(this, "ComponentCycle - End");
						});
					}
				}
			});
		}

		private void StopComponentCycle()
		{
			this.LockedInvoke(() =>
			{
				if (this._componentCycleThread != null)
				{
					// The lock is held while joining, so a concurrent StartComponentCycle waits
					// until the old thread has ended.
					this._handle.Cancel = true;
					this._componentCycleThread.WaitEnd();
					this._componentCycleThread = null;
				}
			});
		}
		#endregion
	}
}
