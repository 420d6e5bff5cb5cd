/*
 * Batch form of CancelZlaCommand that carries several KedAZlaTemplate values; calling it with no
 * arguments gives an empty array, not null.
 */
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class CancelZlasCommand : ICqrsCommand
    {
        public KedAZlaTemplate[] Template { get; }

        public CancelZlasCommand(params KedAZlaTemplate[] template)
        {
            Template = template;
        }
    }
}
