using FENLEVIA.Zwolnienia.API;

namespace FENLEVIA.Zwolnienia.Backend.Interface
{
    /// <summary>
    /// Executes the one query it was built with.
    /// </summary>
    public interface IQueryExecutor<TQuery, TResult>
        where TQuery : ICqrsQuery<TResult>
    {
        TResult Execute();
    }
}
