/*
 * Holds the input for cancelling one ZLA: its series and number, extra information from the
 * physician and the cancellation reason, set once and marked serializable.
 */
namespace FENLEVIA.Valsatra.Model.Documents
{
    [System.Serializable]
    public class KedAZlaTemplate
    {
        public string ZlaSeries { get; private set; }
        public string ZlaNumber { get; private set; }
        public string AdditionalInfoFromPhysician { get; private set; }
        public DocumentEntities.KedCancelationReason Reason { get; private set; }

        public KedAZlaTemplate(
            string zlaSeries,
            string zlaNumber,
            string additionalInformation,
            DocumentEntities.KedCancelationReason reason
            )
        {
            ZlaSeries = zlaSeries;
            ZlaNumber = zlaNumber;
            // The constructor's additionalInformation parameter lands in
            // AdditionalInfoFromPhysician.
            AdditionalInfoFromPhysician = additionalInformation;
            Reason = reason;
        }
    }
}
