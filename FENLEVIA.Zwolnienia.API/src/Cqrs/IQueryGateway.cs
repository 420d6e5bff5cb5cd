namespace FENLEVIA.Zwolnienia.API.Cqrs
{ 
    /// <summary>
    /// Gateway for sending queries
    /// </summary>
    public interface IQueryGateway
    {
        /// <summary>
        /// Execute the query
        /// </summary>
        /// <typeparam name="TQuery">Type of query</typeparam>
        /// <typeparam name="TResult">Type of result</typeparam>
        /// <param name="query">Query object</param>
        /// <returns>Result of the query</returns>
        TResult Get<TQuery, TResult>(TQuery query) where TQuery : ICqrsQuery<TResult>;
    }
}
