/*
 * Holds one cancellation request as a KedAZlaTemplate; the four-value constructor builds the
 * template and chains to the other constructor, which is the only place it is stored.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class CancelZlaCommand : ICqrsCommand
    {
        /// <summary>
        /// The template takes the physician note before the reason, the reverse of the order in
        /// this constructor.
        /// </summary>
        public CancelZlaCommand(string zlaSeries, string zlaNumber, KedCancelationReason reason, string additionalInfoFromPhysician) : this(new KedAZlaTemplate(zlaSeries, zlaNumber, additionalInfoFromPhysician, reason))
        {
        }

        public CancelZlaCommand(KedAZlaTemplate template)
        {
            Template = template;
        }

        public KedAZlaTemplate Template { get;  }
    }
}
