using FENLEVIA.Zwolnienia.API;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Backend.Interface;
using Ninject;
using Ninject.Parameters;
using Ninject.Syntax;

namespace FENLEVIA.Zwolnienia.Backend.Infrastructure
{
    /// <summary>
    /// Builds the executor registered for the query, with the query as its constructor argument,
    /// and returns what it computes.
    /// </summary>
    public class QueryGateway : IQueryGateway
    {
        private readonly IResolutionRoot _resolutionRoot;

        public QueryGateway(IResolutionRoot resolutionRoot)
        {
            _resolutionRoot = resolutionRoot;
        }

        public TResult Get<TQuery, TResult>(TQuery query) where TQuery : ICqrsQuery<TResult>
        {
            var executor = _resolutionRoot.Get<IQueryExecutor<TQuery, TResult>>(
                new TypeMatchingConstructorArgument(typeof(TQuery), (context, target) => query));

            return executor.Execute();
        }
    }
}
