using System;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Valsatra.Model.Base;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model.Documents
{
    /// <summary>
    /// Anulowanie ZLA w valsaTra jako KEDu
    /// </summary>
    public class KedUzla : BaseKedZlaDocument
    {
        /// <summary>
        /// ZLA, które mają zostać unieważnione. (Maks. 10 w jednym KEdZie).
        /// </summary>
        public Dictionary<int, DocumentEntities.KedZlaIdentifier> ZlaToDismiss { get; private set; }

        /// <summary>
        /// Informacje o ubezpieczonym
        /// </summary>
        public DocumentEntities.KedInsuredPayerIdentifier InsuredPayerId { get; private set; }

        /// <summary>
        /// Informacje na temat lekarza
        /// </summary>
        public DocumentEntities.KedPhysician Physician { get; private set; }

        /// <summary>
        /// Wartość w KEdZie oznaczająca unieważnienie
        /// </summary>
        public DocumentEntities.KedCancelation Cancelation { get; private set; }

        /// <summary>
        /// The ZLA to cancel are passed last as a params array. At least 1 and at most 10 are
        /// required per document.
        /// </summary>
        public KedUzla(
            DocumentEntities.KedInsuredPayerIdentifier insuredPayerId,
            DocumentEntities.KedPhysician physician,
            DocumentEntities.KedCancelation cancelation,
            params DocumentEntities.KedZlaIdentifier[] toDismiss)
        {
            if (toDismiss == null)
                throw new ArgumentNullException(nameof(toDismiss));
            // The limit of 10 follows the per-KEDu maximum stated above. An empty array is
            // rejected as well.
            if (toDismiss.Length == 0 || toDismiss.Length > 10) throw new ArgumentOutOfRangeException($"You can dismiss 0 - 10 documents at time.");

            this.InsuredPayerId = insuredPayerId;
            this.Physician = physician;
            this.Cancelation = cancelation;
            // Keys are 1-based positions in the order passed. Example: three identifiers get keys
            // 1, 2 and 3.
            this.ZlaToDismiss = toDismiss.Select((e, i) => new { Id = e, Index = i + 1 }).ToDictionary(kv => kv.Index, kv => kv.Id);
        }
    }
}
