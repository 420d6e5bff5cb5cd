/*
 * Lets one component register follow-up notifications that fire after another event type has been
 * fully notified. AddInvoke turns a source-to-destination mapping into a validation and an action.
 * These go into the target component's _invokerValidations and _invokerActions lists, which
 * ComponentBase.OnEventNotified reads after a successful notification. If the invoker was built
 * with pending event args, registration waits until that event's session commits. An action key is
 * stored in the source event's ActionsInvoked, so a requester's validation stops matching for a
 * given session and destination type once its action has run.
 */
using FENLEVIA.Common.Utils;
using System;

namespace FENLEVIA.Common
{
	public partial class ComponentBase<TEventSession, TEventArgs, TComponent>
	{
		public class EventInvoker
		{
			/// <summary>
			/// Pending event whose commit gates registration; it is reset to default once that
			/// commit has registered the action.
			/// </summary>
			private TEventArgs _eventArgs;
			private TComponent _component;
			/// <summary>
			/// Component through which follow-up events are raised. It equals _component unless the
			/// three-argument public constructor supplies another one.
			/// </summary>
			private TComponent _notificationComponent;


			#region .ctors

			public EventInvoker(TComponent component)
				: this(default(TEventArgs), component, component)
			{ }

			public EventInvoker(TEventArgs eventArgs, TComponent component)
				: this(eventArgs, component, component)
			{ }

			/// <summary>
			/// Reuses another invoker's target component but sends the created events through a
			/// different notification component.
			/// </summary>
			public EventInvoker(TEventArgs eventArgs, ComponentBase<TEventSession, TEventArgs, TComponent>.EventInvoker componentInvoker, TComponent notificationComponent)
				: this(eventArgs, componentInvoker._component, notificationComponent)
			{ }

			private EventInvoker(TEventArgs eventArgs, TComponent component, TComponent notificationComponent)
			{
				this._eventArgs = eventArgs;
				this._component = component;
				this._notificationComponent = notificationComponent;
			}
			#endregion


			#region Properties

			/// <summary>
			/// Applied to every action registered after it is set. Add captures the value when it
			/// runs, so changing it later does not affect actions already registered.
			/// </summary>
			public Func<TEventArgs, Boolean> DefaultValidationHandler { get; set; }
			#endregion


			#region Methods

			/// <summary>
			/// Notifies through _component, not _notificationComponent.
			/// </summary>
			public void Invoke<TDestEventArgs>(TDestEventArgs eventArgs)
				where TDestEventArgs : TEventArgs
			{
				this._component.RaiseDebug("EventInvoker.Invoke - {0}", typeof(TDestEventArgs));
				this._component.Notify(eventArgs);
			}

			public void AddInvoke<TSourceEventArgs, TDestEventArgs>(TComponent requestingComponent, Func<TSourceEventArgs, TDestEventArgs> createEventArgs)
				where TSourceEventArgs : TEventArgs
				where TDestEventArgs : TEventArgs
			{
				this.AddInvoke(requestingComponent, null, createEventArgs);
			}

			public void AddInvoke<TSourceEventArgs, TDestEventArgs>(TComponent requestingComponent, Func<TSourceEventArgs, Boolean> validation, Func<TSourceEventArgs, TDestEventArgs> createEventArgs)
				where TSourceEventArgs : TEventArgs
				where TDestEventArgs : TEventArgs
			{
				// Set event arg source
				if (this._eventArgs == null)
					this.Add(requestingComponent, validation, createEventArgs);

				// Commit event to raise default event
				else
				{
					// One handler is added per AddInvoke call. The action is registered only after
					// the session commits, not at subscription time.
					this._eventArgs.OnSessionCommitted += (sender, args) =>
					{
						this.Add(requestingComponent, validation, createEventArgs);
						this._eventArgs = default(TEventArgs);
					};
				}
			}

			private void Add<TSourceEventArgs, TDestEventArgs>(TComponent requestingComponent, Func<TSourceEventArgs, Boolean> validation, Func<TSourceEventArgs, TDestEventArgs> createEventArgs)
				where TSourceEventArgs : TEventArgs
				where TDestEventArgs : TEventArgs
			{
				var defaultValidation = this.DefaultValidationHandler;
				// Matches only when the notified type is exactly TSourceEventArgs and this
				// requester/session/destination key is not yet in ActionsInvoked.
				this._component._invokerValidations.Add((TEventArgs eventArgs, Type type) => type == typeof(TSourceEventArgs) && !eventArgs.ActionsInvoked.Contains(this.ActionKey<TSourceEventArgs, TDestEventArgs>(requestingComponent, (TSourceEventArgs)eventArgs)));
				this._component._invokerActions.Add((TEventArgs eventArgs, Type type) =>
				{
					// OnEventNotified calls every action once any validation matches, so each
					// action repeats the type check itself.
					if (type == typeof(TSourceEventArgs))
					{
						// Already treated
						eventArgs.ActionsInvoked.Add(this.ActionKey<TSourceEventArgs, TDestEventArgs>(requestingComponent, (TSourceEventArgs)eventArgs));
						// The key was recorded just above, so a failed validation still counts as
						// handled for this session.
						if ((defaultValidation == null || defaultValidation(eventArgs)) && (validation == null || validation((TSourceEventArgs)eventArgs)))
						{
							this._notificationComponent.RaiseDebug("Invoking action for type {0}", type);

							// Invoke
							var destEventArgs = createEventArgs((TSourceEventArgs)eventArgs);
							this._notificationComponent.Notify(destEventArgs);
						}
					}
				});
			}

			/// <summary>
			/// Key format is requester ID, session ID and destination type joined by '#'. Two
			/// requesters, or two destination types, on the same session get distinct keys.
			/// </summary>
			private string ActionKey<TSourceEventArgs, TDestEventArgs>(TComponent requestingComponent, TSourceEventArgs eventArgs) where TSourceEventArgs : TEventArgs where TDestEventArgs : TEventArgs => "{0}#{1}#{2}".FormatArgs(requestingComponent.ComponentID, eventArgs.SessionID, typeof(TDestEventArgs));
			#endregion
		}
	}
}
