namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum ZlaKsiColumn
    {
        Series,
        Number,
        Pesel,
        GivenName,
        FamilyName,
        LeaveFrom,
        LeaveTo,
        DaysInHospital,
        RelativityCode,
        CareeBirthday,
        Icd10Code,
        PhysicianGivenName,
        PhysicianFamilyName,
        PhysicianId,
        IssueDate,
        Status,
        PayerId,
        PayerIdType,
        HospitalizedFrom,
        HospitalizedTo
    }
}
