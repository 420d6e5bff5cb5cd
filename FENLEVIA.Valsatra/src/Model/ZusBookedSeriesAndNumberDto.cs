/*
 * Copies the series and number of a booked certificate; a null input throws
 * NullReferenceException.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusBookedSeriesAndNumberDto
    {
        public string Series { get; private set; }
        public string Number { get; private set; }

        public ZusBookedSeriesAndNumberDto(docTypeRef_SeriaNumerZla x)
        {
            Series = x.Seria;
            Number = x.Numer;
        }
    }
}
