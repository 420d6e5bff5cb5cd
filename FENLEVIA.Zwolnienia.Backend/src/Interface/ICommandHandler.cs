using FENLEVIA.Zwolnienia.API;

namespace FENLEVIA.Zwolnienia.Backend.Interface
{
    /// <summary>
    /// Handles the one command it was built with.
    /// </summary>
    public interface ICommandHandler<TCommand>
        where TCommand : ICqrsCommand
    {
        void Handle();
    }
}
