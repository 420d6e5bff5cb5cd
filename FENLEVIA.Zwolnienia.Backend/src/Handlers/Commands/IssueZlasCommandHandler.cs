using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Interface;
using FENLEVIA.Zwolnienia.Server.Api.Models;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    /// <summary>
    /// Sends the prepared documents of all packets at once; the insurer's answer is written back as
    /// SendResult. The number of issued ZLAs is reported to the vendor's server in the background.
    /// </summary>
    public class IssueZlasCommandHandler : GenericZlaSessionAwareCommandHandler<IssueZlasCommand>
    {
        private readonly IMpSession _mpSession;

        public IssueZlasCommandHandler(IssueZlasCommand command, IZlaSession zlaSession, IMpSession mpSession)
            : base(command, zlaSession)
        {
            _mpSession = mpSession;
        }

        protected override void OnHandle(IssueZlasCommand command)
        {
            var documents = command.Packets.SelectMany(p => p.PreparedDocuments).ToArray();

            command.SendResult = new DocumentsApi(_zlaSession).Send(IssueMode.Live, documents);

            int count = command.Packets.Sum(p => new[] { p.Backward, p.Current }.Count(pair => pair != null));
            Task.Run(() => _mpSession.CreateClient().ValsatraIssuedAsync(new ValsatraIssuedModel() { Count = count }));
        }
    }
}
