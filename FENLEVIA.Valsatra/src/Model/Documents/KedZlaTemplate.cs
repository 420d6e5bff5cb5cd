/*
 * Gathers the data for a ZLA template document: patient, leave data, payers, medical subject,
 * physician and additional information, all set in the constructor, with the document Id inherited
 * from the base class. Mock returns a filled-in instance built from fixed literal values.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Model.Base;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using GeneratedValsatraProxies = FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model.Documents
{
    /// <summary>
    /// ZLA Template
    /// </summary>
    public class KedZlaTemplate : BaseKedZlaDocument
    {
        /// <summary>
        /// Informacje o ubezpieczonym
        /// </summary>
        public KedPatient Patient { get; private set; }

        /// <summary>
        /// Informacje o zwolnieniu lekarskim
        /// </summary>
        public KedZlaData Leave { get; private set; }

        /// <summary>
        /// Informacje odnośnie płatników (parsowane z PatientRights z XSD)
        /// </summary>
        public ZusPayerDto[] Payers { get; private set; }

        /// <summary>
        /// Informacje na temat świadczeniodawcy
        /// </summary>
        public KedMedicalSubject Subject { get; private set; }

        /// <summary>
        /// Informacje o lekarzu (zarówno dla ZLA Template, O-ZLA, przedłużenia, korekty)
        /// </summary>
        public KedPhysician Physician { get; private set; }

        public KedAdditionalInformation AdditionalInfo { get; private set; }

        /// <summary>
        /// Physician comes before subject in the parameter list though both are KED entities of
        /// different types; Mock names each argument so the order can't be mixed up.
        /// </summary>
        public KedZlaTemplate(
            KedPatient patient,
            KedZlaData leave,
            ZusPayerDto[] payers,
            KedPhysician physician,
            KedMedicalSubject subject,
            KedAdditionalInformation info
        )
        {
            Patient = patient;
            Leave = leave;
            Physician = physician;
            Subject = subject;
            // The payers array is stored as given, not copied, so later changes to the caller's
            // array show through.
            Payers = payers;
            AdditionalInfo = info;
        }

        /// <summary>
        /// Returns a new instance per call; the birth date and the additional-information date both
        /// come from DateTime.Now, so two calls give different dates.
        /// </summary>
        public static KedZlaTemplate Mock()
        {
            // Physician is null in this instance, so code reading Physician from it must cope with
            // null.
            return new KedZlaTemplate(
                patient: new KedPatient(
                    pesel: "11111111116",
                    passport: "ASD123412",
                    givenName: "Jan",
                    familyName: "Przykładowy",
                    insuredIn: InsuranceProvider.Zus,
                    birthDate: new Common.ZusDate(DateTime.Now),
                    address: KedAddress.Mock()),
                leave: KedZlaData.Mock(),
                payers: new[]
                {
                    new ZusPayerDto("Firma", "111116542"),
                }.ToArray(),
                physician: null,
                subject: new KedMedicalSubject(
                    "Placówka blahnblagh",
                    "2132131",
                    KedAddress.Mock()
                    ),
                info: new KedAdditionalInformation(DateTime.Now, null, null, null, null, true, "Jakiś status")
                );
        }
    }
}
