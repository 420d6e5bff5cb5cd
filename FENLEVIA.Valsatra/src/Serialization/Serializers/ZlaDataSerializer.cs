/*
 * Converts a leave record between the local model and the proxy element, in both directions, and
 * returns null for null input either way. Serialize spreads up to four leave codes over the fixed
 * slots p4 to p7 and sets each slot's Specified flag only when a code fills it. Deserialize reads
 * the flagged slots back in slot order. Periods and the caretaker go through the two helper
 * serializers built in the constructor.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaDataSerializer
    {
        private readonly ZusDatePeriodSerializer _periodSerializer;
        private readonly ZlaCaretakerSerializer _caretakerSerializer;

        public ZlaDataSerializer()
        {
            _periodSerializer = new ZusDatePeriodSerializer();
            _caretakerSerializer = new ZlaCaretakerSerializer();
        }

        /// <summary>
        /// A null Recommendation becomes default(t_WskLekZLA) rather than being left out, and Codes
        /// may be null.
        /// </summary>
        internal t_DONDPZLA Serialize(KedZlaData leave)
        {
            if (leave == null) { return null; }
            // Slots exist only for indexes 0 to 3, so a fifth or later code has nowhere to go and
            // is dropped.
            t_KodZLA? code1 = ElementAtOrNull(leave.Codes, 0);
            t_KodZLA? code2 = ElementAtOrNull(leave.Codes, 1);
            t_KodZLA? code3 = ElementAtOrNull(leave.Codes, 2);
            t_KodZLA? code4 = ElementAtOrNull(leave.Codes, 3);
            var result = new t_DONDPZLA
            {
                p1 = _periodSerializer.Serialize(leave.LeavePeriod),
                p2 = _periodSerializer.Serialize(leave.HospitalizationPeriod),
                p3 = leave.Recommendation?.ToValsatraApi() ?? default(t_WskLekZLA),
                p8 = leave.Icd10Code?.Icd10Code,
                p9 = _caretakerSerializer.Serialize(leave.CareTaker),
            };

            // Deserialize reads a slot only when its Specified flag is true, so an unset flag
            // keeps p4 out of the round trip even though the field holds a value.
            if (code1.HasValue)
            {
                result.p4 = code1.Value;
                result.p4Specified = true;
            }

            if (code2.HasValue)
            {
                result.p5 = code2.Value;
                result.p5Specified = true;
            }

            if (code3.HasValue)
            {
                result.p6 = code3.Value;
                result.p6Specified = true;
            }

            if (code4.HasValue)
            {
                result.p7 = code4.Value;
                result.p7Specified = true;
            }

            return result;
        }

        /// <summary>
        /// Gives null for a null array or an index past the end, instead of throwing.
        /// </summary>
        private t_KodZLA? ElementAtOrNull(LeaveCode[] codes, int index)
        {
            if (codes == null) { return null; }
            // With two codes, index 1 passes because 2 >= 2, and index 2 gives null because 2 >= 3
            // fails.
            if (codes.Length >= index + 1)
            {
                return codes[index].ToValsatraApi();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The stationary stay flag has no field in this element, so the caller has to supply it;
        /// it defaults to false.
        /// </summary>
        internal KedZlaData Deserialize(t_DONDPZLA v, bool stationaryZOZStay = false)
        {
            if (v == null) { return null; }
            var period1 = _periodSerializer.Deserialize(v.p1);
            var period2 = _periodSerializer.Deserialize(v.p2);
            var codes = YieldCodes(v).ToArray();
            var caretaker = _caretakerSerializer.Deserialize(v.p9);
            return new KedZlaData(
                leavePeriod: period1,
                hospitalizationPeriod: period2,
                stationaryZozStay: stationaryZOZStay,
                recommendation: v.p3.ToLocalApi(),
                codes: codes,
                icd10Code: v.p8,
                caretaker: caretaker);
        }

        /// <summary>
        /// Codes come back in slot order and unflagged slots are skipped, so if only p4 and p6 are
        /// flagged the result is two codes.
        /// </summary>
        private IEnumerable<LeaveCode> YieldCodes(t_DONDPZLA v)
        {
            if (v.p4Specified)
            {
                yield return v.p4.ToLocalApi();
            }
            if (v.p5Specified)
            {
                yield return v.p5.ToLocalApi();
            }
            if (v.p6Specified)
            {
                yield return v.p6.ToLocalApi();
            }
            if (v.p7Specified)
            {
                yield return v.p7.ToLocalApi();
            }
        }
    }
}
