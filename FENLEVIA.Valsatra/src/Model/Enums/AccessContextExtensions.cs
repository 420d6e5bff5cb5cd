/*
 * Translates local access-context values into the service proxy's KontekstDostepu values through a
 * fixed five-entry lookup table.
 */
using System.Collections.Generic;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model.Enums
{
    public static class AccessContextExtensions
    {
        /// <summary>
        /// Indexes the table directly, so any AccessContext value without an entry throws
        /// KeyNotFoundException instead of returning a default.
        /// </summary>
        public static KontekstDostepu ToValsatraApi(this AccessContext reason) => _mappings[reason];

        private static Dictionary<AccessContext, KontekstDostepu> _mappings = new Dictionary<AccessContext, KontekstDostepu>
        {
            { AccessContext.Issuing, KontekstDostepu.WystawienieZla },
            { AccessContext.Search, KontekstDostepu.WyszukanieZla },
            { AccessContext.CancelationDetails, KontekstDostepu.SzczegolyAnulowanie },
            { AccessContext.IssueDetails, KontekstDostepu.SzczegolyNowe },
            { AccessContext.PayerDetails, KontekstDostepu.SzczegolyPlatnik }
        };
    }
}
