/*
 * Identifies an insured person by PESEL or passport number and maps that identity onto the
 * generated service type docTypeRef_IdentyfikacjaUbezpieczonego.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model.Common
{
    /// <summary>
    /// Ubezpieczony
    /// </summary>
    public class ZusInsuredPerson
    {
        /// <summary>
        /// PESEL
        /// </summary>
        public string Pesel { get; private set; }

        /// <summary>
        /// Serii numer paszportu
        /// </summary>
        public string Passport { get; private set; }

        /// <summary>
        /// Wyświetlany ciąg znaków
        /// </summary>
        public string Display {
            // PESEL wins when it is non-empty; otherwise Passport is shown, which may itself be
            // null.
            get
            {
                if (!string.IsNullOrEmpty(this.Pesel)) { return Pesel; }

                return this.Passport;
            }
        }

        public ZusInsuredPerson(string pesel = null, string passport = null)
        {
            this.Pesel = pesel;
            this.Passport = passport;
        }
    }

    public static class InsuredPersonExtensions
    {
        /// <summary>
        /// A null person maps to null; otherwise both fields are copied as they are, even when both
        /// are set or both empty.
        /// </summary>
        public static docTypeRef_IdentyfikacjaUbezpieczonego ToValsatraApi(this ZusInsuredPerson person)
        {
            if (person == null) { return null; }

            return new docTypeRef_IdentyfikacjaUbezpieczonego()
            {
                Pesel = person.Pesel,
                SeriaNumerPaszportu = person.Passport
            };
        }
    }
}
