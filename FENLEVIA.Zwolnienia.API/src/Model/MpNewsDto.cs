/*
 * Mutable, [Serializable] news entry; unlike MpValsatraMessageDto, its Date is nullable, so a
 * missing date stays null.
 */
using System;

namespace FENLEVIA.Zwolnienia.API.Model
{
    [Serializable]
    public class MpNewsDto
    {
        public string ThumbnailUrl { get; set; }

        public DateTime? Date { get; set; }

        public string Header { get; set; }

        public string Content { get; set; }

        public string Url { get; set; }
    }
}
