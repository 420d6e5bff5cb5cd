/*
 * Wraps a session-bound generated service proxy with lookup and reservation calls: payer,
 * physician, insured person, family members, workplaces, letter disease codes, paged statistical
 * disease codes, disease descriptions, dictionaries, series/number booking, UPP strings and
 * connected documents. Each method follows the same path. It converts domain inputs into generated
 * request types, calls InvokeProxy with a lambda that passes the inherited SessionId, and collects
 * the proxy's return value and out parameters. It then hands the data and the status object to
 * HandleResponse and maps what comes back into DTOs. GetCompoundPatient and
 * GetCompoundFlatSuggestions are built from other methods here rather than a single proxy call.
 */
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Serialization.Serializers;
using FENLEVIA.Valsatra.Session;
using System.Linq;

namespace FENLEVIA.Valsatra
{
    /// <summary>
    /// SessionId, InvokeProxy and HandleResponse all come from the base class; every method here
    /// reads SessionId at call time.
    /// </summary>
    public class HintsApi : BaseValsatraSessionAwareApi
    {
        /// <summary>
        /// Only GetDiseaseCode uses these three serializers; they are created once per instance and
        /// reused across calls.
        /// </summary>
        private readonly ZusPaginationSerializer _paginationSerializer = new ZusPaginationSerializer();
        private readonly ZusZlaSortingSerializer _sortingSerializer = new ZusZlaSortingSerializer();
        private readonly ZusZlaFilteringSerializer _filteringSerializer = new ZusZlaFilteringSerializer();

        /// <summary>
        /// assureSession defaults to true and is passed to the base constructor unchanged.
        /// </summary>
        public HintsApi(IZlaSession session, bool assureSession = true)
            : base(session, assureSession)
        { }

        /// <summary>
        /// Any of the three identifiers may be null; each is copied as given into the request, with
        /// no check that at least one is set.
        /// </summary>
        public ZlaPayerDto GetPayer(string nip = null, string pesel = null, string passport = null)
        {
            var payerZla = new GeneratedProxies._2019_09_20.docTypeRef_IdentyfikacjaPlatnika
            {
                Nip = nip,
                Pesel = pesel,
                SeriaNumerPaszportu = passport
            };

            GeneratedProxies._2019_09_20.docTypeRef_Rezultat res = null;
            // For this operation the proxy's return value is the payer data and res is the status,
            // so HandleResponse receives (data, status) and its return is wrapped in the DTO.
            var result = InvokeProxy(p => p.pobierzDanePlatnika(SessionId, payerZla, out res));
            return new ZlaPayerDto(HandleResponse(result, res));
        }

        /// <summary>
        /// A non-null sessionId argument replaces the instance SessionId for this one call; null
        /// falls back to SessionId.
        /// </summary>
        public ZlaPhysicianDetailsDto GetPhysician(string sessionId = null)
        {
            GeneratedProxies._2019_09_20.docTypeRef_Rezultat res = null;
            var result = InvokeProxy(p => p.pobierzDaneLekarza(sessionId ?? SessionId, out res));
            // The return of HandleResponse is ignored here, and the DTO is built from the raw
            // proxy result instead.
            HandleResponse(result, res);

            return new ZlaPhysicianDetailsDto(result);
        }

        public ZlaFamilyMemberDto[] GetFamilyMembers(ZusInsuredPerson person, AccessContext accessContext)
        {
            // Here the roles are swapped: the proxy returns the status, and the data arrives
            // through the out array, so HandleResponse is called as (members, result).
            GeneratedProxies._2019_09_20.docTypeRef_CzlonekRodzinyUbezpieczonego[] members = null;
            var result = InvokeProxy(p => p.pobierzCzlonkowRodzinyUbezpieczonego(SessionId, person.ToValsatraApi(), accessContext.ToValsatraApi(), out members));

            var ret = HandleResponse(members, result);
            // A null array from HandleResponse is returned as null, not as an empty array; the
            // same holds for the other array lookups below.
            if (ret == null) return null;
            return ret.Select((a) => new ZlaFamilyMemberDto(a)).ToArray();
        }

        public ZlaAddressDto[] GetPayerUnitAddresses(string payerNip)
        {
            GeneratedProxies._2019_09_20.docTypeRef_Rezultat res = null;
            GeneratedProxies._2019_09_20.docTypeRef_AdresyPlacowek[] addresses = null;
            // This operation returns both the address array and a separate status through out
            // parameters, and HandleResponse is given res.
            var result = InvokeProxy(p => p.pobierzAdresyPlacowek(SessionId, payerNip, out addresses, out res));

            var ret = HandleResponse(addresses, res);
            if (ret == null) return null;
            return ret.Select((a) => new ZlaAddressDto(a)).ToArray();
        }

        public ZusWorkplaceDto[] GetWorkplaces()
        {
            GeneratedProxies._2019_09_20.docTypeRef_kmdk_MiejsceWykonywaniaZawodu[] workplaces = null;
            var result = InvokeProxy(p => p.pobierzMiejsceWykonywaniaZawodu(SessionId, out workplaces));

            var ret = HandleResponse(workplaces, result);
            if (ret == null) return null;
            return ret.Select((w) => new ZusWorkplaceDto(w)).ToArray();
        }

        public ZusPayerDto[] GetPayers(ZusInsuredPerson person)
        {
            GeneratedProxies._2019_09_20.docTypeRef_Platnik_Ubezpieczonego[] payers = null;
            var result = InvokeProxy(p => p.pobierzPlatnikowUbezpieczonego(SessionId, person.ToValsatraApi(), out payers));

            var ret = HandleResponse(payers, result);
            if (ret == null) return null;
            return ret.Select((w) => new ZusPayerDto(w)).ToArray();
        }

        /// <summary>
        /// Makes up to three service calls in order: insured person, family members, payers, all
        /// with the Issuing context where applicable. If the insured person lookup yields null, the
        /// method returns null and the other two calls are never made.
        /// </summary>
        public ZlaCompoundPatientSuggestionDto GetCompoundPatient(ZusInsuredPerson person)
        {
            var insuredPerson = GetInsuredPersonData(person, AccessContext.Issuing);
            if (insuredPerson == null) return null;
            return new ZlaCompoundPatientSuggestionDto(
                insuredPerson,
                GetFamilyMembers(person, AccessContext.Issuing),
                GetPayers(person)
            );
        }

        /// <summary>
        /// GetCompoundPatient can return null; that value goes to the extractor unchanged, together
        /// with the original person.
        /// </summary>
        public ZlaFlatSuggestionDto[] GetCompoundFlatSuggestions(ZusInsuredPerson person)
        {
            var compountSuggestion = GetCompoundPatient(person);

            var extractor = new Infrastructure.ZlaFlatSuggestionExtractor();
            return extractor.Extract(compountSuggestion, person).ToArray();
        }

        /// <summary>
        /// Each letter flag comes with a Specified companion from the proxy. A flag becomes null
        /// unless its companion is true, so ACodeSpecified false with ACode false gives null, not
        /// false.
        /// </summary>
        public ZusDiseaseLetterCodeDto GetDiseaseLetterCode(ZusDate leaveStartDate, ZusIcd10 icd10, ZusInsuredPerson person)
        {
            bool ACode = false;
            bool ACodeSpecified = false;
            bool DCode = false;
            bool DCodeSpecified = false;
            var result = InvokeProxy(p => p.pobierzLiterowyKodChoroby(SessionId, leaveStartDate.DateAsString, icd10.Icd10Code, person.ToValsatraApi(),
                out ACode, out ACodeSpecified, out DCode, out DCodeSpecified));

            var ret = new ZusDiseaseLetterCodeDto(ACodeSpecified ? ACode : (bool?)null, DCodeSpecified ? DCode : (bool?)null);
            return HandleResponse(ret, result);
        }


        /// <summary>
        /// The proxy returns the insured person directly and the status through res; HandleResponse
        /// sees (insured, res).
        /// </summary>
        public ZusInsuredPersonDto GetInsuredPersonData(ZusInsuredPerson person, AccessContext accessContext)
        {
            GeneratedProxies._2019_09_20.docTypeRef_Rezultat res = null;
            GeneratedProxies._2019_09_20.docTypeRef_kmdk_Ubezpieczony insured = InvokeProxy(proxy => proxy.pobierzDaneUbezpieczonego(SessionId, person.ToValsatraApi(), accessContext.ToValsatraApi(), out res));
            var ret = HandleResponse(insured, res);
            if (ret == null) return null;
            return new ZusInsuredPersonDto(ret);
        }

        /// <summary>
        /// Pagination, sorting and filtering are serialized before the call, so any serializer
        /// failure happens before the service is contacted.
        /// </summary>
        public ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto> GetDiseaseCode(ZusPagination pagination, ZusDiseaseSorting sorting, ZusDiseaseFiltering filtering)
        {
            GeneratedProxies._2019_09_20.docTypeRef_Stronicowanie serializedZusPag =_paginationSerializer.Serialize(pagination);
            GeneratedProxies._2019_09_20.docTypeRef_KodChorobySortowanieWarunek[] serializedZusSort = _sortingSerializer.SerializeDisease(sorting);
            GeneratedProxies._2019_09_20.docTypeRef_KodChorobyFiltrowanie serializedZusFilt = _filteringSerializer.SerializeDisease(filtering);

            long totalCount = 0;
            bool totalCountSpecified = false;
            GeneratedProxies._2019_09_20.docTypeRef_NumerStatystycznyChoroby[] codes = null;

            var result = InvokeProxy(proxy => proxy.pobierzKodChoroby(
                SessionId,
                serializedZusPag,
                serializedZusSort,
                serializedZusFilt,
                out totalCount,
                out totalCountSpecified,
                out codes
                ));

            // The codes are projected before HandleResponse; a null array stays null through the
            // ?. chain.
            var ret = codes?.Select(x => new ZusStatisticalDiseaseCodeDto(x))?.ToArray();
            ret = HandleResponse(ret, result);

            // RecordsFrom and RecordsCount are echoed from the request, while totalCount comes
            // from the service. For example, a request from 20 for 10 records with a service total
            // of 153 yields a result carrying 20, 10 and 153.
            return new ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto>(pagination.RecordsFrom, pagination.RecordsCount, totalCount, ret);
        }

        public ZusDiseaseDescriptionDto GetDiseaseDescription(string diseaseCode)
        {
            string diseaseName = null;
            string diseaseDescription = null;

            // Name and description both arrive through out parameters, and the DTO is built from
            // them whether or not they were set.
            var result = InvokeProxy(proxy => proxy.pobierzOpisChoroby(
               SessionId,
               diseaseCode,
               out diseaseName,
               out diseaseDescription
               ));

            var ret = new ZusDiseaseDescriptionDto(diseaseName, diseaseDescription);

            return HandleResponse(ret, result);
        }

        public ZusRelativityDegreeCodeDto[] GetRelativityDegreeCodes()
        {
            GeneratedProxies._2019_09_20.docTypeRef_Rezultat res = null;
            // The dictionary array is projected before HandleResponse runs; a null array from the
            // service passes through as null so HandleResponse still sees the result. The same
            // pattern appears in the two reason dictionaries below.
            var ret = InvokeProxy(proxy => proxy
                .pobierzSlownikKodowPokrewienstwa(SessionId, out res))
                ?.Select(x => new ZusRelativityDegreeCodeDto(x))
                ?.ToArray();

            return HandleResponse(ret, res);
        }

        public ZusCancellationReasonDto[] GetCancellationReasons()
        {
            GeneratedProxies._2019_09_20.docTypeRef_Rezultat res = null;
            var ret = InvokeProxy(proxy => proxy
                .pobierzSlownikPrzyczynAnulowania(SessionId, out res))
                ?.Select(x => new ZusCancellationReasonDto(x))
                ?.ToArray();

            return HandleResponse(ret, res);
        }

        public ZusInvalidationReasonDto[] GetInvalidationReasons()
        {
            GeneratedProxies._2019_09_20.docTypeRef_Rezultat res = null;
            var ret = InvokeProxy(proxy => proxy
                .pobierzSlownikPrzyczynUniewaznienia(SessionId, out res))
                ?.Select(x => new ZusInvalidationReasonDto(x))
                ?.ToArray();

            return HandleResponse(ret, res);
        }

        /// <summary>
        /// count is sent as its decimal string, so 5 becomes "5".
        /// </summary>
        public ZusBookedSeriesAndNumberDto[] BookSeriesAndNumber(int count)
        {
            GeneratedProxies._2019_09_20.docTypeRef_SeriaNumerZla[] numbers = null;

            var result = InvokeProxy(proxy => proxy.rezerwujSeriaNumerZla(
                SessionId,
                count.ToString(),
                out numbers
                ));

            // The booked numbers are mapped before HandleResponse, and null stays null.
            var ret = numbers?.Select(x => new ZusBookedSeriesAndNumberDto(x))?.ToArray();

            return HandleResponse(ret, result);
        }

        /// <summary>
        /// Only the UPP string member of the returned object is passed on; if the object itself is
        /// null, HandleResponse receives null.
        /// </summary>
        public string GetDocumentsUpp(DocumentKind documentKind, string documentNumber, string documentSeries)
        {
            GeneratedProxies._2019_09_20.docTypeRef_UPP upp = null;
            // The number and series are placed into the generated series/number type exactly as
            // given; GetConnectedZla builds the same pair.
            var seriesAndNumber = new GeneratedProxies._2019_09_20.docTypeRef_SeriaNumerZla { Numer = documentNumber, Seria = documentSeries };

            var result = InvokeProxy(proxy => proxy.pobierzUppDlaDokumentu(SessionId, documentKind.ToValsatraApi(), seriesAndNumber, out upp));
            return HandleResponse(upp?.UPP, result);
        }

        public ZusConnectedZlaDto[] GetConnectedZla(string documentNumber, string documentSeries)
        {
            long count = 0;
            bool countSpecified = false;
            GeneratedProxies._2019_09_20.docTypeRef_PowiazaneZla[] connectedZla = null;
            var seriesAndNumber = new GeneratedProxies._2019_09_20.docTypeRef_SeriaNumerZla { Numer = documentNumber, Seria = documentSeries };

            var result = InvokeProxy(proxy => proxy
                .pobierzListePowiazanychZla(SessionId, seriesAndNumber, out connectedZla, out count, out countSpecified));

            // Only the connected documents array is mapped and returned; the out count values do
            // not reach the caller.
            var ret =
                connectedZla?.Select(x => new ZusConnectedZlaDto(x))?.ToArray();

            return HandleResponse(ret, result);
        }
    }
}
