/*
 * Maps the API proxy's docTypeRef_ZaswiadczenieLekarskieDanePelne record into a local KedZla. Each
 * group of source fields becomes one local part: identifier, patient with address, leave data with
 * codes and caretaker, payer, physician, medical entity and additional information. An optional
 * source value guarded by a Specified flag becomes null when its flag is clear, or false in the
 * case of the stationary stay. The result is always an Original, non-backward document with no
 * insured-payer id.
 */
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Conversion
{
    public class ZusKedZlaToLocalApiConverter
    {
        public KedZla Convert(docTypeRef_ZaswiadczenieLekarskieDanePelne entity)
        {
            if (entity == null)
            {
                return null;
            }

            KedZlaIdentifier id = new KedZlaIdentifier(
                series: entity.SeriaZla,
                number: entity.NumerZla,
                type: ZusZlaDocumentType.Original);

            // The birth date is read only when its Specified flag is set; otherwise null is
            // passed.
            ZusDate birthDate = entity.DataUrodzeniaUbezpieczonegoSpecified
                ? new ZusDate(entity.DataUrodzeniaUbezpieczonego)
                : null;

            KedAddress address = new KedAddress(
                postalCode: entity.KodPocztowy,
                city: entity.Miejscowosc,
                street: entity.Ulica,
                houseNo: entity.NrDomu,
                flatNo: entity.NrLokalu
            );

            KedPatient patient = new KedPatient(
                pesel: entity.PeselUbezpieczonego,
                passport: entity.PaszportUbezpieczonego,
                givenName: entity.ImieUbezpieczonego,
                familyName: entity.NazwiskoUbezpieczonego,
                insuredIn: entity.MiejsceUbezpieczenia.ToLocalApiInsuredIn(),
                birthDate: birthDate,
                address: address
            );

            ZusDatePeriod leavePeriod = new ZusDatePeriod(entity.NiezdolnoscDoPracyOd, entity.NiezdolnoscDoPracyDo);
            // Hospitalization is included only when PobytWSzpitaluOdSpecified is set, and it then
            // takes both the start and the end value.
            ZusDatePeriod hospitalizationPeriod = entity.PobytWSzpitaluOdSpecified
                ? new ZusDatePeriod(entity.PobytWSzpitaluOd, entity.PobytWSzpitaluDo)
                : null;

            // The codes are materialised once, so KedZlaData receives a fixed array of the
            // non-empty codes in source order.
            LeaveCode[] codes = YieldCodes(entity).ToArray();

            // A caretaker exists only when the relationship code is flagged as specified; it then
            // takes the mapped code and the related person's birth date.
            KedCaretaker caretaker = entity.KodPokrewienstwaSpecified
                ? new KedCaretaker(entity.KodPokrewienstwa.ToLocalApi(), entity.DataUrodzeniaOsobySpokrewnionej)
                : null;

            // The stationary stay counts only when its value is both specified and true.
            KedZlaData data = new KedZlaData(
                leavePeriod: leavePeriod,
                hospitalizationPeriod: hospitalizationPeriod,
                stationaryZozStay: entity.PobytStacjonarnyZozSpecified && entity.PobytStacjonarnyZoz,
                recommendation: entity.WskazanieLekarskie.ToLocalApiRecommendation(),
                codes: codes,
                icd10Code: entity.StatystycznyNumerChoroby,
                caretaker: caretaker);

            KedPayer payer = new KedPayer(entity.TypIdentyfikatoraPlatnika.ToLocalApiPayerIdType(),
                entity.IdentyfikatorPlatnika);

            // The psychiatrist flag is set to false for every mapped record.
            KedPhysician physician = new KedPhysician(
                npwz: entity.NpwzLekarza,
                givenName: entity.ImieLekarza,
                familyName: entity.NazwiskoLekarza,
                isPsychiatrist: false);

            KedAddress medicalEntityAddress = new KedAddress(
                postalCode: entity.PwdlKodPocztowy,
                city: entity.PwdlMiejscowosc,
                street: entity.PwdlUlica,
                houseNo: entity.PwdlNrDomu,
                flatNo: entity.PwdlNrLokalu
            );

            KedMedicalSubject subject = new KedMedicalSubject(
                shortName: entity.PwdlNazwaSkrocona,
                nip: entity.PwdlNip,
                address: medicalEntityAddress);

            // The issue date fills both of the first two slots. UkryteDlaPlatnika becomes null
            // when it is not specified, and StatusZla is carried over as it is.
            KedAdditionalInformation additionalInformation =
                new KedAdditionalInformation(
                    entity.DataWystawieniaZla,
                    entity.DataWystawieniaZla,
                    entity.UzasadnienieZaswiadczeniaWstecznego,
                    null,
                    null,
                    entity.UkryteDlaPlatnikaSpecified ? entity.UkryteDlaPlatnika : (bool?)null,
                    entity.StatusZla);


            KedZla localEntity = new KedZla(
                insuredPayerId: null,
                documentId: id,
                patient: patient,
                leave: data,
                payer: payer,
                physician: physician,
                subject: subject,
                info: additionalInformation,
                isBackward: false);

            return localEntity;
        }

        /// <summary>
        /// Yields the mapped codes from the five code fields in order and skips null or empty ones.
        /// A record with only the first and third fields set yields two codes, the first and then
        /// the third.
        /// </summary>
        IEnumerable<LeaveCode> YieldCodes(docTypeRef_ZaswiadczenieLekarskieDanePelne entity)
        {
            if (entity == null)
            {
                yield break;
            }

            if (!string.IsNullOrEmpty(entity.KodChorobyPierwszy))
            {
                yield return entity.KodChorobyPierwszy.ToLocalApiLeaveCode();
            }

            if (!string.IsNullOrEmpty(entity.KodChorobyDrugi))
            {
                yield return entity.KodChorobyDrugi.ToLocalApiLeaveCode();
            }

            if (!string.IsNullOrEmpty(entity.KodChorobyTrzeci))
            {
                yield return entity.KodChorobyTrzeci.ToLocalApiLeaveCode();
            }

            if (!string.IsNullOrEmpty(entity.KodChorobyCzwarty))
            {
                yield return entity.KodChorobyCzwarty.ToLocalApiLeaveCode();
            }

            if (!string.IsNullOrEmpty(entity.KodChorobyPiaty))
            {
                yield return entity.KodChorobyPiaty.ToLocalApiLeaveCode();
            }
        }
    }
}
