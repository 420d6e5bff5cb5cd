/*
 * Mutable, [Serializable] message entry that MpValsatraMessagesQuery returns as an array.
 */
using System;

namespace FENLEVIA.Zwolnienia.API.Model
{
    [Serializable]
    public class MpValsatraMessageDto
    {
        /// <summary>
        /// This date is not nullable, so if it is never set it reads as DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }

        public string Header { get; set; }

        public string Content { get; set; }

        public string Url { get; set; }
    }
}
