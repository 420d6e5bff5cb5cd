/*
 * Serializable holder for the per-document entries of a send operation, keeping the array exactly
 * as passed.
 */
using System;

namespace FENLEVIA.Valsatra.Model
{
    [Serializable]
    public class ZusDocumentsSendResultDto
    {
        public ZusDocumentsSendResultEntry[] Entries { get; private set; }

        public ZusDocumentsSendResultDto(ZusDocumentsSendResultEntry[] entries)
        {
            Entries = entries;
        }
    }
}
