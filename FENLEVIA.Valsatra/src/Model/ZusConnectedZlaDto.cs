/*
 * Copies a linked certificate's series, number, processing status, issue date and payer identifier
 * from the proxy record.
 */
using System;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusConnectedZlaDto
    {
        public string Series { get; private set; }
        public string Number { get; private set; }
        public string ProcessingStatus { get; private set; }
        public DateTime IssueDate { get; private set; }
        public KedPayerIdentifier KedPayerIdentifier { get; private set; }

        public ZusConnectedZlaDto(docTypeRef_PowiazaneZla doc)
        {
            Series = doc.Seria;
            Number = doc.Numer;
            ProcessingStatus = doc.StatusPrzetwarzania;
            // Parses the date string through ZusDate and keeps only its DateTime value.
            IssueDate = new ZusDate(doc.DataWystawienia).Date;
            // Passes the raw payer-identifier type and value strings on to KedPayerIdentifier
            // unchanged.
            KedPayerIdentifier = new KedPayerIdentifier(doc.TypIdentyfikatoraPlatnika, doc.IdentyfikatorPlatnika);
        }
    }
}
