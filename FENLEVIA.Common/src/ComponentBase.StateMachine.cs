/*
 * Defines state machines that gate events handled by a component. Typed transitions are stored as
 * untyped closures keyed on the exact trigger type. Handle filters them by type, then by the
 * current state from the abstract GetState and by each transition's Condition. Exactly one match
 * defers the state change to when the trigger is handled. No match raises Error and returns false,
 * and several matches disable the machine permanently. ComponentBase.CanHandle calls Handle on
 * every registered machine and turns any false result into local cancellation.
 */
using FENLEVIA.Common.Logs;
using FENLEVIA.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common
{
	public partial class ComponentBase<TEventSession, TEventArgs, TComponent>
	{
		public interface IStateMachine : IDebuggable
		{
			Boolean Handle<TTrigger>(TTrigger trigger) where TTrigger : TEventArgs;
			event EventHandler<ComponentBase<TEventSession, TEventArgs, TComponent>.StateMachineErrorEventArgs> Error;
		}

		public class StateMachineTransition<TState, TTrigger> where TTrigger : TEventArgs
		{
			public TState SourceState { get; set; }
			public TState DestinationState { get; set; }
			/// <summary>
			/// Optional; null means the transition is allowed whenever the source state matches.
			/// </summary>
			public Func<TTrigger, Boolean> Condition { get; set; }
			/// <summary>
			/// Runs after SetState. Any Callback it sets on the trigger is combined with the
			/// callback that was already there.
			/// </summary>
			public Action<TTrigger> AfterChange { get; set; }

			public override String ToString()
			{
				var str = "{0}/{1} --> {2}".FormatArgs(this.SourceState, typeof(TTrigger).ToCleanGenericString(), this.DestinationState);
				return str;
			}
		}

		public class StateMachineEventArgs<TTrigger> : EventArgs where TTrigger : TEventArgs
		{
			/// <summary>
			/// Per-instance memo; each key's factory runs at most once for this args object.
			/// </summary>
			private Dictionary<String, Object> _cache = new Dictionary<string, object>();

			public StateMachineEventArgs(TTrigger eventArgs)
			{
				this.EventArgs = eventArgs;
			}

			public TTrigger EventArgs { get; private set; }

			public T Cached<T>(String key, Func<T> func)
			{
				if (!this._cache.ContainsKey(key))
					this._cache.Add(key, func());
				// A value stored under the same key with a different type makes this cast throw.
				return (T)this._cache[key];
			}
		}

		public class StateMachineEventArgs : StateMachineEventArgs<TEventArgs>
		{
			public StateMachineEventArgs(TEventArgs eventArgs)
				: base(eventArgs)
			{ }
		}

		public class StateMachineErrorEventArgs : StateMachineEventArgs
		{
			public StateMachineErrorEventArgs(TEventArgs eventArgs, string message)
				: base(eventArgs)
			{
				this.Message = message;
			}

			public string Message { get; private set; }
		}

		public abstract class StateMachine<TState> : ComponentBase, IStateMachine
		{
			#region Fields

			/// <summary>
			/// Once cleared it is never set again, so every later Handle that finds a type-matching
			/// transition throws.
			/// </summary>
			private bool _deterministic = true;
			private List<StateMachineTransition> _transitions = new List<StateMachineTransition>();

			/// <summary>
			/// Cleared at the start of each Handle, so cached values live only for one trigger.
			/// </summary>
			private Dictionary<string, Object> _cache = new Dictionary<string, object>();
			#endregion


			#region .ctors

			protected StateMachine() { }
			#endregion


			#region Properties

			public event EventHandler<StateMachineErrorEventArgs> Error;
			#endregion


			#region Gets & Sets

			public abstract void SetState<TTrigger>(TTrigger trigger, TState state) where TTrigger : TEventArgs;
			public abstract TState GetState<TTrigger>(TTrigger trigger) where TTrigger : TEventArgs;
			#endregion


			#region Add

			/// <summary>
			/// Exact runtime type match: a subclass of TTrigger is not handled by this transition.
			/// </summary>
			private Func<TEventArgs, Boolean> CanHandle<TTrigger>(StateMachineTransition<TState, TTrigger> transition) where TTrigger : TEventArgs => (TEventArgs eventArgs) => eventArgs.GetType() == typeof(TTrigger);
			/// <summary>
			/// The cast is only reached after CanHandle has matched the exact type.
			/// </summary>
			private Func<TEventArgs, TState, Boolean> Allowed<TTrigger>(StateMachineTransition<TState, TTrigger> transition) where TTrigger : TEventArgs => (TEventArgs eventArgs, TState state) => state.Equals(transition.SourceState) && (transition.Condition == null || transition.Condition((TTrigger)eventArgs));
			private Action<TEventArgs> Change<TTrigger>(StateMachineTransition<TState, TTrigger> transition) where TTrigger : TEventArgs =>
				(TEventArgs eventArgs) =>
				{
					var trigger = eventArgs as TTrigger;
					this.SetState(trigger, transition.DestinationState);
					this.RaiseDebug("StateMachine - Transition={0} - State changed: {1}", transition, transition.DestinationState);
					if (transition.AfterChange != null)
					{
						// Callback is detached before AfterChange so anything AfterChange assigns
						// can be told apart and joined with the saved one.
						var callback = trigger.Callback;
						trigger.Callback = null;
						transition.AfterChange(trigger);
						trigger.Callback = callback.Join(trigger.Callback);
					}
					this.RaiseDebug("StateMachine - Transition={0} - State changed action executed", transition);
				};

			public void Add<TTrigger>(StateMachineTransition<TState, TTrigger> transition) where TTrigger : TEventArgs
			{
				if (transition == null)
					throw new ArgumentNullException(nameof(transition));

				// Transitions are never removed; the title comes from the typed ToString.
				this._transitions.Add(new StateMachineTransition()
				{
					Title = transition.ToString(),
					CanHandle = this.CanHandle(transition),
					Allowed = this.Allowed(transition),
					Change = this.Change(transition),
				});
			}

			/// <summary>
			/// Meant for Condition or AfterChange code; values are shared across transitions during
			/// one Handle call.
			/// </summary>
			public TData Cache<TData>(string key, Func<TData> data)
			{
				if (data == null)
					throw new ArgumentNullException(nameof(data));

				if (!this._cache.ContainsKey(key))
					this._cache.Add(key, data());
				return (TData)this._cache[key];
			}

			public Boolean Handle<TTrigger>(TTrigger trigger) where TTrigger : TEventArgs
			{
				// Stays true when no transition matches the trigger's type, so unrelated triggers
				// never block an event.
				var success = true;

				// Find transition
				this._cache.Clear();
				var possibleTransitions = this._transitions
					.Where(transition => transition.CanHandle(trigger))
					.ToList();

				// No transitions found
				if (!possibleTransitions.Any())
					this.RaiseDebug("StateMachine - No transitions found for trigger={0}", trigger.GetType());

				// Transitions found
				else
				{
					var currentState = this.GetState(trigger);
					// For example, with state Idle and two transitions from Idle for this trigger
					// type whose Conditions both pass, Count is 2 and the machine becomes
					// non-deterministic.
					possibleTransitions = possibleTransitions
						.Where(transition => transition.Allowed(trigger, currentState))
						.ToList();

					// Non-deterministic error
					if (possibleTransitions.Count > 1)
						this._deterministic = false;
					if (!this._deterministic)
						throw new Exception("Non-deterministic state machine configuration");

					// No valid transition -> set trigger session as canceled
					if (!possibleTransitions.Any())
					{
						// Subscribers added through ComponentBase.Add receive this through
						// OnStateMachineError.
						this.Error.SafeInvoke(this, new StateMachineErrorEventArgs(trigger, "Trigger {0} not allowed for state {1}".FormatArgs(trigger.GetType(), currentState)));
						success = false;
					}

					// Execute transition
					else
					{
						// The change is not applied here; it is queued with AddEventHandledAction
						// and runs later with Change.
						var execute = possibleTransitions[0];
						if (execute != null)
							trigger.AddEventHandledAction(() =>
							{
								execute.Change(trigger);
								this.RaiseDebug("StateMachine - Transition executed --> {0}", execute);
							});
					}
				}
				return success;
			}
			#endregion


			#region StateMachineTransition

			/// <summary>
			/// Type-erased form of a transition so transitions with different trigger types share
			/// one list.
			/// </summary>
			class StateMachineTransition
			{
				public String Title { get; set; }
				public Func<TEventArgs, Boolean> CanHandle { get; set; }
				public Func<TEventArgs, TState, Boolean> Allowed { get; set; }
				public Action<TEventArgs> Change { get; set; }

				public override String ToString()
				{
					return this.Title;
				}
			}

			#endregion
		}
	}
}
