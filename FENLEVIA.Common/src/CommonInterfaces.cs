/*
 * Declares contracts shared across the library: typed cloning, debug and error events on
 * disposable components, tree nodes with children, parent and level, and event sessions that track
 * event handling, notification and commit. The composite interfaces use self-referencing type
 * parameters so that Children and Parent return the implementing type itself. IEventObserver ties
 * a session type, an event-args type and a component type together and filters events with
 * AcceptableEvent before HandleEvent.
 */
using System;
using System.Collections.Generic;

namespace FENLEVIA.Common
{
    public interface ICloneable<TCloneable> : System.ICloneable
        where TCloneable : ICloneable<TCloneable>
    {
        /// <summary>
        /// Hides System.ICloneable.Clone, which returns object, with a version returning the
        /// implementing type; an implementer must still satisfy both.
        /// </summary>
        new TCloneable Clone();
    }

    public interface IDebuggable
    {
        event DebugEventHandler Debug;
    }

    public interface IComponent : IDebuggable, IDisposable
    {
        event ErrorEventHandler OnError;
        event EventHandler OnDispose;
    }

    public interface IComponent<out TComposit>
        where TComposit : IComponent<TComposit>
    {
        IEnumerable<TComposit> Children { get; }
    }

    public interface INode<out TComposit> : IComponent<TComposit>
        where TComposit : INode<TComposit>
    {
        TComposit Parent { get; }
        int Level { get; }
    }

    public interface IEventSession : IDebuggable, IDisposable
    {
        bool HasChanges { get; }

        void EventHandling(EventArgs eventArgs);
        void EventHandled(EventArgs eventArgs);
        void EventNotified(EventArgs eventArgs);
        void Commit();
    }

    public interface IEventSessionBuilder<TEventSession>
        where TEventSession : IEventSession
    {
        TEventSession Create();
    }

    public interface IEventObserver<TEventSession, TEventArgs, TComponent, T>
        where TEventSession : IEventSession
        where TEventArgs : EventArgsBase<TEventSession, TEventArgs, TComponent>
        where TComponent : ComponentBase<TEventSession, TEventArgs, TComponent>
        where T : TEventArgs
    {
        bool AcceptableEvent(T eventArgs);
        void HandleEvent(T eventArgs);
    }
}
