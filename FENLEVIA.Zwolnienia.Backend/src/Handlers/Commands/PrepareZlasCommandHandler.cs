using System.Linq;
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Commands
{
    /// <summary>
    /// Each packet gets its document ids and series numbers, is signed and validated by the
    /// insurer; the results are written back as ReadyPackets.
    /// </summary>
    public class PrepareZlasCommandHandler : GenericZlaSessionAwareCommandHandler<PrepareZlasCommand>
    {
        public PrepareZlasCommandHandler(PrepareZlasCommand command, IZlaSession zlaSession)
            : base(command, zlaSession)
        {
        }

        protected override void OnHandle(PrepareZlasCommand command)
        {
            var preparator = new PacketPreparator(_zlaSession);

            command.ReadyPackets = command.Packets.Select(p => preparator.Prepare(p)).ToArray();
        }
    }
}
