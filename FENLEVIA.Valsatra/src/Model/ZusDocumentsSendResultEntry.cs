/*
 * Serializable outcome of sending one or more documents: their ids and Upp values, a status, and
 * an error code with its description.
 */
using System;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model
{
    [Serializable]
    public class ZusDocumentsSendResultEntry
    {
        public string[] Ids { get; private set; }
        public string[] Upp { get; private set; }
        public ValidationResultStatus Status { get; private set; }
        public string ErrorCode { get; private set; }
        public string ErrorDescription { get; private set; }

        /// <summary>
        /// True when the error code is null, empty or "0"; "0" counts as valid and "12" does not.
        /// Status is not consulted.
        /// </summary>
        public bool IsValid => string.IsNullOrEmpty(ErrorCode) || ErrorCode == "0";

        public ZusDocumentsSendResultEntry(string[] ids, string[] upp, ValidationResultStatus status, string errorCode, string errorDescription)
        {
            Ids = ids;
            Upp = upp;
            Status = status;
            ErrorCode = errorCode;
            ErrorDescription = errorDescription;
        }
    }
}
