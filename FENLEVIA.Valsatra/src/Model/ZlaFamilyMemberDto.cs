/*
 * Holds a family member's given name, family name and birth date, either copied from a generated
 * docTypeRef_CzlonekRodzinyUbezpieczonego or given directly.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using System;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaFamilyMemberDto
    {
        public string GivenName { get; private set; }
        public string FamilyName { get; private set; }
        public DateTime Birthdate { get; private set; }

        /// <summary>
        /// This constructor reads the entity's members without a null check, so the entity must not
        /// be null.
        /// </summary>
        public ZlaFamilyMemberDto(docTypeRef_CzlonekRodzinyUbezpieczonego entity)
            : this(entity.Imie, entity.Nazwisko, entity.DataUrodzenia)
        {
        }

        public ZlaFamilyMemberDto(
            string givenName,
            string familyName,
            DateTime birthdate)
        {
            GivenName = givenName;
            FamilyName = familyName;
            Birthdate = birthdate;
        }

    }
}
