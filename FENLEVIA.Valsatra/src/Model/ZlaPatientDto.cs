/*
 * Holds a patient's PESEL, passport, names and birth date, with the date always stored as a
 * ZusDate.
 */
using FENLEVIA.Valsatra.Model.Common;
using System;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaPatientDto
    {
        public string Pesel { get; private set; }
        public string Passport { get; private set; }
        public string GivenName { get; private set; }
        public string FamilyName { get; private set; }
        public ZusDate Birthdate { get; private set; }

        /// <summary>
        /// Wraps the DateTime in a ZusDate and delegates to the other constructor; a null birth
        /// date can only come through the ZusDate overload.
        /// </summary>
        public ZlaPatientDto(string pesel, string passport, string givenName, string familyName, DateTime birthdate) : this(pesel, passport, givenName, familyName, new ZusDate(birthdate))
        { }

        public ZlaPatientDto(string pesel, string passport, string givenName, string familyName, ZusDate birthdate)
        {
            Pesel = pesel;
            Passport = passport;
            GivenName = givenName;
            FamilyName = familyName;
            Birthdate = birthdate;
        }
    }
}
