/*
 * Command handler that saves the command's login as the default login page record;
 * DefaultLoginQueryExecutor reads the same singleton storage back.
 */
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    public class UpdateDefaultLoginPageCommandHandler : GenericCommandHandler<UpdateDefaultLoginPageCommand>
    {
        private readonly IDefaultLoginPageStorage _storage;

        public UpdateDefaultLoginPageCommandHandler(UpdateDefaultLoginPageCommand command, IDefaultLoginPageStorage storage)
            : base(command)
        {
            _storage = storage;
        }

        protected override void OnHandle(UpdateDefaultLoginPageCommand command)
        {
            // A fresh record is built on each call with only Login set, so any other
            // DefaultLoginPage properties are saved with their default values.
            _storage.Save(new DefaultLoginPage()
            {
                Login = command.Login
            });
        }
    }
}
