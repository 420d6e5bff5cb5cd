/*
 * Carries two nullable flags for letter codes A and D; null leaves a flag unset.
 */
namespace FENLEVIA.Valsatra.Model
{
    public class ZusDiseaseLetterCodeDto
    {
        public bool? CodeA { get; private set; }
        public bool? CodeD { get; private set; }

        public ZusDiseaseLetterCodeDto(bool? codeA, bool? codeD)
        {
            CodeA = codeA;
            CodeD = codeD;
        }
    }
}
