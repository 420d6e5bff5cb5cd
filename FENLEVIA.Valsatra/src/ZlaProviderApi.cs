/*
 * Reads ZLA lists and details from the service within the current session. Each list method
 * serializes the pagination, sorting and filtering into proxy structures and calls one proxy
 * operation with SessionId. It then maps the returned items to DTOs and passes them through
 * HandleResponse. The result is wrapped in a ZlaPaginatedResultDto that holds the requested
 * RecordsFrom and RecordsCount and the service's total count. Detail methods build a series and
 * number id and convert the full record with the KED converter. The serializers and the converter
 * are per-instance fields that every call reuses.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Serialization.Serializers;
using FENLEVIA.Valsatra.Session;

namespace FENLEVIA.Valsatra
{
    public class ZlaProviderApi : BaseValsatraSessionAwareApi
    {
        /// <summary>
        /// assureSession defaults to true and goes unchanged to the base constructor.
        /// </summary>
        public ZlaProviderApi(IZlaSession session, bool assureSession = true) : base(session, assureSession) { }

        /// <summary>
        /// These helpers hold no per-call data here and are shared by all methods of the instance.
        /// </summary>
        private readonly ZusPaginationSerializer _paginationSerializer = new ZusPaginationSerializer();
        private readonly ZusZlaSortingSerializer _sortingSerializer = new ZusZlaSortingSerializer();
        private readonly ZusZlaFilteringSerializer _filteringSerializer = new ZusZlaFilteringSerializer();
        private readonly ZusKedZlaToLocalApiConverter _kedZlaConverter = new ZusKedZlaToLocalApiConverter();

        public ZlaPaginatedResultDto<ZusZlaPrintStatusDto> GetPUEZlaStates(ZusPagination pagination, ZusZlaStatusSorting sorting,
            ZusZlaStatusFiltering filtering, string pwdlNip)
        {
            var paginationStruct = _paginationSerializer.Serialize(pagination);
            var sortingStructs = _sortingSerializer.SerializeZlaStatus(sorting);
            var filteringStruct = _filteringSerializer.SerializeZlaStatus(filtering);

            docTypeRef_StatusDruku[] statuses = null;

            string totalCount = null;

            var response = InvokeProxy(p => p.pobierzStatusyDrukowZla(SessionId, paginationStruct, sortingStructs,
                filteringStruct, pwdlNip, out statuses, out totalCount));

            // A null statuses array stays null through the null-conditional, and an empty array
            // maps to an empty DTO array.
            var localStatuses = statuses?.Select(st => new ZusZlaPrintStatusDto(st)).ToArray();

            var checkedResponse = HandleResponse(localStatuses, response);

            // Only this operation returns the total as a string, so it is parsed here, e.g. "57"
            // becomes 57L; the other list operations return a long directly.
            var totalCountInt = Int64.Parse(totalCount);

            // RecordsFrom and RecordsCount repeat the request, not the response: with from 20,
            // count 10 and a total of 57, the DTO holds 20, 10, 57 and at most the items the
            // service returned.
            return new ZlaPaginatedResultDto<ZusZlaPrintStatusDto>(pagination.RecordsFrom, pagination.RecordsCount, totalCountInt, checkedResponse);
        }

        public ZlaPaginatedResultDto<ZlaDto> GetPUEZlasForPhysician(ZusPagination pagination, ZusZlaPueSorting sorting,
            ZusZlaPueFiltering filtering, AccessContext context, string pwdlNip)
        {
            var paginationStruct = _paginationSerializer.Serialize(pagination);
            var sortingStructs = _sortingSerializer.SerializePue(sorting);
            var filteringStruct = _filteringSerializer.SerializePue(filtering);

            docTypeRef_ZaswiadczenieLekarskie[] notes = null;

            // totalCount comes back as a long out value and is used as is; totalCountSpecified is
            // received but not read afterwards.
            long totalCount = 0;
            bool totalCountSpecified = false;

            var response = InvokeProxy(p => p.pobierzListeBiezacychZlaLekarza(SessionId,
                paginationStruct, sortingStructs, filteringStruct, context.ToValsatraApi(), pwdlNip, out totalCount,
                out totalCountSpecified, out notes));

            var localNotes = notes?.Select(st => new ZlaDto(st)).ToArray();

            var checkedResponse = HandleResponse(localNotes, response);

            return new ZlaPaginatedResultDto<ZlaDto>(pagination.RecordsFrom, pagination.RecordsCount, totalCount, checkedResponse);
        }

        public KedZla GetPUECurrentZlaDetails(ZlaIdDto zlaId, AccessContext context)
        {
            // A null zlaId still builds an id, with Seria and Numer both null, and sends it to the
            // service.
            var id = new docTypeRef_SeriaNumerZla
            {
                Seria = zlaId?.Serie,
                Numer = zlaId?.Number
            };

            docTypeRef_ZaswiadczenieLekarskieDanePelne note = null;

            var response = InvokeProxy(p => p.pobierzSzczegolyZlaBiezace(SessionId, id, context.ToValsatraApi(), out note));

            var checkedResponse = HandleResponse(note, response);

            // The converter receives whatever HandleResponse returned for the full record.
            return _kedZlaConverter.Convert(checkedResponse);
        }

        public ZlaPaginatedResultDto<ZlaDto> GetKSIProcessedZlaForPhysician(ZusPagination pagination, ZusZlaKsiSorting sorting,
            ZusZlaKsiFiltering filtering, AccessContext context, string pwdlNip)
        {
            var paginationStruct = _paginationSerializer.Serialize(pagination);
            var sortingStructs = _sortingSerializer.SerializeKsi(sorting);
            var filteringStruct = _filteringSerializer.SerializeKsi(filtering);

            docTypeRef_ZaswiadczenieLekarskie[] notes = null;

            long totalCount = 0;
            bool totalCountSpecified = false;

            var response = InvokeProxy(p => p.pobierzListePrzetworzonychZlaLekarza(SessionId, paginationStruct, sortingStructs,
                filteringStruct, context.ToValsatraApi(), pwdlNip, out totalCount, out totalCountSpecified, out notes));

            ZlaDto[] localNotes = notes?.Select(st => new ZlaDto(st)).ToArray();

            var checkedResponse = HandleResponse(localNotes, response);

            return new ZlaPaginatedResultDto<ZlaDto>(pagination.RecordsFrom, pagination.RecordsCount, totalCount, checkedResponse);
        }

        public ProcessedZlaDto GetKSIProcessedZlaDetails(ZlaIdDto zlaId, AccessContext context)
        {
            var id = new docTypeRef_SeriaNumerZla
            {
                Seria = zlaId?.Serie,
                Numer = zlaId?.Number
            };

            docTypeRef_ZaswiadczenieLekarskieDanePelne note = null;
            docTypeRef_ZaswiadczenieLekarskieKsiKorygujace correction = null;

            var response = InvokeProxy(p => p.pobierzSzczegolyZlaPrzetworzone(SessionId, id, context.ToValsatraApi(), out note, out correction));

            // Only the main record goes through HandleResponse; the correction out value is used
            // directly.
            var checkedResponse = HandleResponse(note, response);

            var kedZla = _kedZlaConverter.Convert(checkedResponse);

            // If no correction is returned, the attachment is null and ProcessedZlaDto carries
            // only the converted record.
            var zusZlaCorrectionAttachment = correction == null ? null : new ZlaCorrectionDto(correction);

            return new ProcessedZlaDto(kedZla, zusZlaCorrectionAttachment);
        }

        public ZlaPaginatedResultDto<ZlaDto> GetZlaForInsured(ZusInsuredPerson person, ZusPagination pagination, AccessContext context)
        {
            var paginationStruct = _paginationSerializer.Serialize(pagination);
            var insuredPerson = person.ToValsatraApi();

            // This list always uses the default KSI sorting, sends null filtering and takes no
            // pwdlNip.
            var sorting = _sortingSerializer.SerializeKsi(ZusZlaKsiSorting.Default);

            docTypeRef_ZaswiadczenieLekarskie[] notes = null;

            long totalCount = 0;
            bool totalCountSpecified = false;

            var response = InvokeProxy(p => p.pobierzListeZlaUbezpieczonego(SessionId,
                insuredPerson, paginationStruct, sorting, null, context.ToValsatraApi(), out totalCount, out totalCountSpecified,
                out notes));

            var localNotes = notes?.Select(st => new ZlaDto(st)).ToArray();

            var checkedResponse = HandleResponse(localNotes, response);

            return new ZlaPaginatedResultDto<ZlaDto>(pagination.RecordsFrom, pagination.RecordsCount, totalCount, checkedResponse);
        }
    }
}
