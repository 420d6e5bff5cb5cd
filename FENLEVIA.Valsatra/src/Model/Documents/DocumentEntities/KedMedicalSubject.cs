/*
 * Describes the medical facility issuing a document: a short name, a NIP number and a KedAddress.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedMedicalSubject
    {
        public string ShortName { get; private set; }

        public string Nip { get; private set; }

        public KedAddress Address { get; private set; }

        public KedMedicalSubject(string shortName, string nip, KedAddress address)
        {
            ShortName = shortName;
            Nip = nip;
            Address = address;
        }

        /// <summary>
        /// Builds a fixed sample facility whose address comes from KedAddress.Mock.
        /// </summary>
        public static KedMedicalSubject Mock()
        {
            return new KedMedicalSubject("Placówka blahnblagh", "2132131", KedAddress.Mock());
        }

    }
}
