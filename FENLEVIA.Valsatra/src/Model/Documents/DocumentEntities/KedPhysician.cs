/*
 * Holds the issuing physician's NPWZ number, names and a psychiatrist flag. The flag defaults to
 * false when omitted.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedPhysician
    {
        public string Npwz { get; private set; }

        public string GivenName { get; private set; }

        public string FamilyName { get; private set; }

        public bool IsPsychiatrist { get; private set; }

        public KedPhysician(string npwz, string givenName, string familyName, bool isPsychiatrist = false)
        {
            Npwz = npwz;
            GivenName = givenName;
            FamilyName = familyName;
            IsPsychiatrist = isPsychiatrist;
        }

        public static KedPhysician Mock()
        {
            return new KedPhysician("111115", "M", "M", false);
        }
    }
}
