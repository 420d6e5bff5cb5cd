using System.Linq;
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    /// <summary>
    /// Sends the prepared documents of all packets at once; the insurer's answer is written back as
    /// SendResult.
    /// </summary>
    public class IssueZlasCommandHandler : GenericZlaSessionAwareCommandHandler<IssueZlasCommand>
    {
        public IssueZlasCommandHandler(IssueZlasCommand command, IZlaSession zlaSession)
            : base(command, zlaSession)
        {
        }

        protected override void OnHandle(IssueZlasCommand command)
        {
            var documents = command.Packets.SelectMany(p => p.PreparedDocuments).ToArray();

            command.SendResult = new DocumentsApi(_zlaSession).Send(IssueMode.Live, documents);
        }
    }
}
