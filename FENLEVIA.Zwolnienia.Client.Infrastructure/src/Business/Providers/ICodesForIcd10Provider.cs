/*
 * Contract giving a ZusDiseaseLetterCodeDto for an ICD-10 code, also depending on the leave start
 * date and the insured person.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface ICodesForIcd10Provider
    {
        ZusDiseaseLetterCodeDto Get(string icd10Code, DateTime leaveStart, ZusInsuredPerson person);
    }
}
