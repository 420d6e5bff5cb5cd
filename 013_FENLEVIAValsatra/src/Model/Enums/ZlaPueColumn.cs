namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum ZlaPueColumn
    {
        InsuredId,
        InsuredIdType,
        GivenName,
        FamilyName,
        LeaveFrom,
        LeaveTo,
        DaysInHospital,
        RelativityCode,
        CareeBirthday,
        PayerId,
        PayerIdType,
        Icd10Code,
        PhysicianId,
        PhysicianGivenName,
        PhysicianFamilyName,
        Status,
        IssueDate,
        SeriesNumberZla,
        HospitalizedFrom,
        HospitalizedTo
    }
}
