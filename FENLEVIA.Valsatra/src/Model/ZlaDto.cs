/*
 * Flattens a proxy certificate record into read-only child DTOs for id, patient, leave data,
 * payer, physician, status and issue date. The public constructor reads every field through
 * null-conditional access, so a null record does not throw here and yields children whose fields
 * are null. The private parameterless constructor exists so that Mock can fill the properties with
 * an object initializer.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;
using System;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaDto
    {
        public ZlaIdDto Id { get; private set; }
        public ZlaPatientDto Patient { get; private set; }
        public ZlaLeaveDataDto LeaveData { get; private set; }

        public ZlaPayerIdDto PayerId { get; private set; }
        public ZlaPhysicianDto Physician { get; private set; }

        public string Status { get; private set; }
        public ZusDate IssueDate { get; private set; }

        public ZlaDto(docTypeRef_ZaswiadczenieLekarskie zla)
        {
            Id = new ZlaIdDto(zla?.SeriaZla, zla?.NumerZla);
            // The certificate record carries no birth date here; the null literal binds to the
            // ZusDate overload, because DateTime cannot be null, so Birthdate stays null.
            Patient = new ZlaPatientDto(zla?.PeselUbezpieczonego, zla?.PaszportUbezpieczonego, zla?.ImieUbezpieczonego, zla?.NazwiskoUbezpieczonego, null);
            LeaveData = new ZlaLeaveDataDto(zla);
            Status = zla?.StatusZla;

            // The chain yields null when either the record or its payer-identifier type is
            // missing, so PayerId.IdType may be null while Id is set.
            var payerIdType = zla?.TypIdentyfikatoraPlatnika?.ToLocalApiPayerIdType();
            PayerId = new ZlaPayerIdDto(zla?.IdentyfikatorPlatnika, payerIdType);
            Physician = new ZlaPhysicianDto(zla?.ImieLekarza, zla?.NazwiskoLekarza, zla?.NpwzLekarza);
            // A missing or empty date string gives a null IssueDate instead of being handed to
            // ZusDate for parsing.
            IssueDate = string.IsNullOrEmpty(zla?.DataWystawieniaZla) ? null : new ZusDate(zla?.DataWystawieniaZla);
        }

        private ZlaDto()
        { }

        /// <summary>
        /// Builds sample data only: PayerId, Physician, Status and IssueDate stay null, and the
        /// leave period runs from yesterday to two days after today, so it moves with the current
        /// date.
        /// </summary>
        public static ZlaDto Mock()
        {
            return new ZlaDto
            {
                Id = new ZlaIdDto("AA", "512344"),
                Patient = new ZlaPatientDto("1111111116", "ASD123456789", "Andrzej", "Nożownik", new DateTime(1980, 3, 5)),
                LeaveData = new ZlaLeaveDataDto(
                   new ZusDatePeriod(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(2)), 
                   null,
                   null,
                   new ZlaCaretakerDto(RelativityDegree.Child, new DateTime(1999, 5, 5)),
                   "C20")
            };
        }
    }
}
