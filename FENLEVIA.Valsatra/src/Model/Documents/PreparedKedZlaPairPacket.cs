/*
 * Extends a ZLA pair packet with the ZusKedu documents prepared for sending and the validation
 * result for them; it can be built from two pairs or by copying an existing packet's pairs.
 */
using System;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Model.Documents
{
    [Serializable]
    public class PreparedKedZlaPairPacket : KedZlaPairPacket
    {
        public ZusKedu[] PreparedDocuments { get; private set; }
        public ZusValidationResultDto ValidationResult { get; private set; }

        public PreparedKedZlaPairPacket(ZusKedu[] toSend, KedZlaPair backward, KedZlaPair currentZla, ZusValidationResultDto validationResult) : base(backward, currentZla)
        {
            PreparedDocuments = toSend;
            this.ValidationResult = validationResult;
        }

        /// <summary>
        /// A null packet gives null Backward and Current rather than an exception.
        /// </summary>
        public PreparedKedZlaPairPacket(ZusKedu[] toSend, KedZlaPairPacket packet, ZusValidationResultDto validationResult) : base(packet?.Backward, packet?.Current)
        {
            PreparedDocuments = toSend;
            this.ValidationResult = validationResult;
        }
    }
}
