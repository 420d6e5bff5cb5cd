/*
 * Holds a physician's given name, family name and NPWZ number.
 */
namespace FENLEVIA.Valsatra.Model
{
    public class ZlaPhysicianDto
    {
        public string Npwz { get; private set; }
        public string GivenName { get; private set; }
        public string FamilyName { get; private set; }

        /// <summary>
        /// Renders as "given family (npwz)"; null parts become empty text.
        /// </summary>
        public string Display => $"{GivenName} {FamilyName} ({Npwz})";

        /// <summary>
        /// Arguments come in the order names first, NPWZ last, which differs from the order of the
        /// properties.
        /// </summary>
        public ZlaPhysicianDto(string givenName, string familyName, string npwz)
        {
            Npwz = npwz;
            GivenName = givenName;
            FamilyName = familyName;
        }
    }
}
