namespace FENLEVIA.Zwolnienia.API
{
    /// <summary>
    /// Marks a query sent through IQueryGateway; TResult is the type its handler returns.
    /// </summary>
    public interface ICqrsQuery<TResult>
    {
    }
}
