/*
 * Maps a date period to and from t_OkresZLA, and null maps to null. Only the Date part of each end
 * is written.
 */
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZusDatePeriodSerializer
    {
        internal t_OkresZLA Serialize(ZusDatePeriod period)
        {
            if (period == null) { return null; }
            return new t_OkresZLA
            {
                p1 = period.From.Date,
                p2 = period.To.Date
            };
        }

        internal ZusDatePeriod Deserialize(t_OkresZLA period)
        {
            if (period == null) { return null; }
            return new ZusDatePeriod(
                period.p1,
                period.p2);
        }
    }
}
