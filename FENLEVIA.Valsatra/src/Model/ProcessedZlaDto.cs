/*
 * Pairs a KedZla with its ZlaCorrectionDto; both are set once by the constructor and have private
 * setters.
 */
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Valsatra.Model
{
    public class ProcessedZlaDto
    {
        public KedZla Zla { get; private set; }

        public ZlaCorrectionDto Correction { get; private set; }

        public ProcessedZlaDto(KedZla zla, ZlaCorrectionDto correction)
        {
            Zla = zla;
            Correction = correction;
        }
    }
}
