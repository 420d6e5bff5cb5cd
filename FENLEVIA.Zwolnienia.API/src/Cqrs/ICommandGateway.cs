namespace FENLEVIA.Zwolnienia.API.Cqrs
{
    /// <summary>
    /// Gateway for sending commands
    /// </summary>
    public interface ICommandGateway
    {
        /// <summary>
        /// Execute the command
        /// </summary>
        /// <typeparam name="TCommand">Type of command</typeparam>
        /// <param name="command">Command object</param>
        void Send<TCommand>(TCommand command) where TCommand : ICqrsCommand;
    }
}
