using FENLEVIA.Zwolnienia.API;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Backend.Interface;
using Ninject;
using Ninject.Parameters;
using Ninject.Syntax;

namespace FENLEVIA.Zwolnienia.Backend.Infrastructure
{
    /// <summary>
    /// Builds the handler registered for the command, with the command as its constructor
    /// argument, and runs it.
    /// </summary>
    public class CommandGateway : ICommandGateway
    {
        private readonly IResolutionRoot _resolutionRoot;

        public CommandGateway(IResolutionRoot resolutionRoot)
        {
            _resolutionRoot = resolutionRoot;
        }

        public void Send<TCommand>(TCommand command) where TCommand : ICqrsCommand
        {
            var handler = _resolutionRoot.Get<ICommandHandler<TCommand>>(
                new TypeMatchingConstructorArgument(typeof(TCommand), (context, target) => command));

            handler.Handle();
        }
    }
}
