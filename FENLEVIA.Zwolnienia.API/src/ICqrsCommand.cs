namespace FENLEVIA.Zwolnienia.API
{
    /// <summary>
    /// Marks a command sent through ICommandGateway.
    /// </summary>
    public interface ICqrsCommand
    {
    }
}
