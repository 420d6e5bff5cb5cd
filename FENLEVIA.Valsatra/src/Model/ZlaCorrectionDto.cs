/*
 * Maps a generated docTypeRef_ZaswiadczenieLekarskieKsiKorygujace entity into local types:
 * patient, address, payer identifier, unit name and two dates. Every read is guarded against a
 * null entity. A null input therefore gives a DTO whose Patient is still created with all-null
 * parts, while every other property is null.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaCorrectionDto
    {
        public string ZlaId { get; private set; }

        public ZlaPatientDto Patient { get; private set; }

        public ZlaAddressDto PatientAddress { get; private set; }

        public ZlaPayerIdDto PayerId { get; private set; }

        public string ZusUnitName { get; private set; }

        public ZusDate LeaveTo { get; private set; }

        public ZusDate CorrectionDate { get; private set; }

        public ZlaCorrectionDto(docTypeRef_ZaswiadczenieLekarskieKsiKorygujace entity)
        {
            ZlaId = entity?.SeriaNumerZla;

            ZusDate birthdate = entity == null ? null : new ZusDate(entity.DataUrodzeniaUbezpieczonego);

            // The insured identifier goes to exactly one of passportId or pesel, chosen by
            // TypIdentyfikatoraUbezpieczonego. For any other type, both stay null.
            string passportId = entity?.TypIdentyfikatoraUbezpieczonego == TypIdUbezpieczonegoEnumeracja.SeriaNumerPaszportu ? entity.IdentyfikatorUbezpieczonego : null;
            string pesel = entity != null && entity.TypIdentyfikatoraUbezpieczonego == TypIdUbezpieczonegoEnumeracja.PESEL ? entity.IdentyfikatorUbezpieczonego : null;
            Patient = new ZlaPatientDto(pesel,
                                        passportId,
                                        entity?.ImieUbezpieczonego,
                                        entity?.NazwiskoUbezpieczonego,
                                        birthdate
                                        );

            // An address is built only when KodPocztowy has non-whitespace text, so a record with
            // a city and street but no postal code gets no address.
            PatientAddress = string.IsNullOrWhiteSpace(entity?.KodPocztowy)
                ? null
                : new ZlaAddressDto(entity.KodPocztowy, entity.Miejscowosc, entity.Ulica, entity.NrDomu, entity.NrLokalu);

            PayerId = string.IsNullOrEmpty(entity?.TypIdentyfikatoraPlatnika)
                ? null
                : new ZlaPayerIdDto(entity.IdentyfikatorPlatnika, entity.TypIdentyfikatoraPlatnika.ToLocalApiPayerIdType());

            ZusUnitName = entity?.NazwaTjo;
            // Each date is used only when its Specified flag is set, so a default value in an
            // unspecified field never becomes a date.
            LeaveTo = entity?.DataUstaniaNiezdolnosciDoPracySpecified == true
                ? new ZusDate(entity.DataUstaniaNiezdolnosciDoPracy)
                : null;
            CorrectionDate = entity?.DataWystawieniaZlaKorygujacegoSpecified == true
                ? new ZusDate(entity.DataWystawieniaZlaKorygujacego)
                : null;
        }
    }
}
