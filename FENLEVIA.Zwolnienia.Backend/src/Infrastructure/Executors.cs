/*
 * Base classes for CQRS command handlers and query executors. Each takes its command or query in
 * the constructor and keeps it in a protected field. On Handle or Execute it checks that value for
 * null before passing it to the subclass's abstract OnHandle or OnExecuting. The session-aware
 * variants also take an injected session and add thin helpers that forward to it, so subclasses
 * can get session data, a proxy provider or a server client. A handler or executor is bound to one
 * command or query, so running another one needs a new instance.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using FENLEVIA.Zwolnienia.API;
using FENLEVIA.Zwolnienia.Backend.InnerServices;
using FENLEVIA.Zwolnienia.Backend.Interface;
using FENLEVIA.Zwolnienia.Server.Api.Clients;

namespace FENLEVIA.Zwolnienia.Backend.Infrastructure
{
    using Valsatra = FENLEVIA.Valsatra.Session;
    using Infrastructure =FENLEVIA.Valsatra.Infrastructure;

    public abstract class GenericCommandHandler<TCommand> : ICommandHandler<TCommand>
        where TCommand : ICqrsCommand
    {
        /// <summary>
        /// Set only in the constructor and never reassigned here. A null value is accepted at
        /// construction and rejected only when Handle runs.
        /// </summary>
        protected TCommand _command;

        public GenericCommandHandler(TCommand command)
        {
            _command = command;
        }

        public void Handle()
        {
            // Checking here rather than in the constructor means a null command fails at execution
            // time, before any subclass code sees it.
            if(_command == null)
            {
                throw new ArgumentNullException("command");
            }

            OnHandle(_command);
        }

        protected abstract void OnHandle(TCommand command);
    }

    public abstract class GenericQueryExecutor<TQuery, TResult> : IQueryExecutor<TQuery, TResult>
        where TQuery : ICqrsQuery<TResult>
    {
        protected TQuery _query;


        public GenericQueryExecutor(TQuery query)
        {
            _query = query;
        }

        public TResult Execute()
        {
            // This is the same deferred null check as Handle, so OnExecuting can rely on getting a
            // non-null query.
            if (_query == null)
            {
                throw new ArgumentNullException("query");
            }

            return OnExecuting(_query);
        }

        protected abstract TResult OnExecuting(TQuery query);
    }

    public abstract class GenericZlaSessionAwareCommandHandler<TCommand> : GenericCommandHandler<TCommand>
        where TCommand : ICqrsCommand
    {
        protected readonly Valsatra.IZlaSession _zlaSession;

        public GenericZlaSessionAwareCommandHandler(TCommand command, Valsatra.IZlaSession zlaSession)
            : base(command)
        {
            _zlaSession = zlaSession;
        }

        protected string GetSessionId()
        {
            Valsatra.ZlaSessionData session = _zlaSession.AssureSession();
            // When AssureSession yields null, the id comes back as null instead of throwing, so
            // callers must handle a missing id.
            return session == null ? null : session.SessionId;
        }

        protected Infrastructure.IZusProxyProvider GetProxyProvider()
        {
            // CreateProxyProvider is called again on every call, and this class keeps no copy of
            // the result.
            return _zlaSession.CreateProxyProvider();
        }
    }

    /// <summary>
    /// Query base for code that talks to the server through the FENLEVIA session rather than the ZLA
    /// session.
    /// </summary>
    public abstract class GenericMpSessionAwareQueryExecutor<TQuery, TResult> : GenericQueryExecutor<TQuery, TResult>
        where TQuery : ICqrsQuery<TResult>
    {
        protected readonly IMpSession _mpSession;

        public GenericMpSessionAwareQueryExecutor(TQuery query, IMpSession mpSession)
            : base(query)
        {
            _mpSession = mpSession;
        }

        protected ValsatraServerClient CreateClient()
        {
            return _mpSession.CreateClient();
        }
    }

    public abstract class GenericZlaSessionAwareQueryExecutor<TQuery, TResult> : GenericQueryExecutor<TQuery, TResult>
        where TQuery : ICqrsQuery<TResult>
    {
        protected readonly Valsatra.IZlaSession _zlaSession;

        public GenericZlaSessionAwareQueryExecutor(TQuery query, Valsatra.IZlaSession zlaSession)
            : base(query)
        {
            _zlaSession = zlaSession;
        }


        /// <summary>
        /// This and GetSessionData below both pass straight through to the session; the difference
        /// between them is decided entirely by the session implementation.
        /// </summary>
        protected Valsatra.ZlaSessionData AssureSession()
        {
            return _zlaSession.AssureSession();
        }

        protected Valsatra.ZlaSessionData GetSessionData()
        {
            return _zlaSession.GetSessionData();
        }

        protected Infrastructure.IZusProxyProvider GetProxyProvider()
        {
            return _zlaSession.CreateProxyProvider();
        }
    }
}
