/*
 * Holds the patient named on a leave document: identity numbers, names, insurance institution,
 * birth date and address. Both constructors end in the ZusDate overload, which makes every
 * assignment. The Mock builds a sample patient for testing or display.
 */
using System;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedPatient
    {
        public string Pesel { get; private set; }

        public string Passport { get; private set; }

        public string GivenName { get; private set; }

        public string FamilyName { get; private set; }

        /// <summary>
        /// Set from the constructor only. When it comes from ToLocalApiInsuredIn, it can be the
        /// enum's zero value for unknown codes.
        /// </summary>
        public InsuranceProvider InsuredIn { get; private set; }

        public ZusDate BirthDate { get; private set; }

        public KedAddress Address { get; private set; }

        /// <summary>
        /// Wraps the DateTime into ZusDate and delegates.
        /// </summary>
        public KedPatient(string pesel, string passport, string givenName, string familyName, InsuranceProvider insuredIn, DateTime birthDate, KedAddress address)
            : this(pesel, passport, givenName, familyName, insuredIn, new ZusDate(birthDate), address)
        {
        }

        public KedPatient(string pesel, string passport, string givenName, string familyName, InsuranceProvider insuredIn, ZusDate birthDate, KedAddress address)
        {
            Pesel = pesel;
            Passport = passport;
            GivenName = givenName;
            FamilyName = familyName;
            InsuredIn = insuredIn;
            BirthDate = birthDate;
            Address = address;
        }

        /// <summary>
        /// The birth date is the current moment, so two calls yield different dates.
        /// </summary>
        public static KedPatient Mock()
        {
            return new KedPatient("11111111116", "ASD123412", "Jan", "Przykładowy", InsuranceProvider.Zus, new ZusDate(DateTime.Now), KedAddress.Mock());
        }
    }
}
