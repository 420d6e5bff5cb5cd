/*
 * Wraps a remote HTTP API for the Valsatra server. The constructor validates the base URL once and
 * builds one fixed endpoint URL per operation by appending a path to it. Each method then creates
 * a fresh HTTP proxy through the base class and sends a single GET or POST to its endpoint. The
 * only state is these readonly URLs plus the token cache handed to the base class. Several
 * operations have a blocking and an async variant that hit the same URL.
 */
using System;
using System.Threading.Tasks;
using EHR.Identity.Client;
using EHR.Identity.Client.Service;
using FENLEVIA.Zwolnienia.Server.Api.Models;
using Mp.Zwolnienia.Versioning;

namespace FENLEVIA.Zwolnienia.Server.Api.Clients
{
    public class ValsatraServerClient : BaseApiClient
    {
        private readonly string _pingUrl;
        private readonly string _valsatraIssuedUrl;
        private readonly string _userRegisteredUrl;
        private readonly string _getValsatraIssuesUrl;
        private readonly string _getUsersUrl;
        private readonly string _getLatestValsatraVersionUrl;
        private readonly string _getValsatraInstallerUrl;
        private readonly string _getValsatraPortableInstallerUrl;
        private readonly string _getReportUrl;

        public ValsatraServerClient(string baseUrl, IIdentityTokenCache tokenCache) : base(tokenCache)
        {
            // Endpoint URLs are formed by plain string concatenation, so the validated base must
            // already end with a path separator. For example, "api/" + "Ping" gives "api/Ping".
            baseUrl = ValidateBaseUrl(baseUrl);
            _pingUrl = baseUrl + "Ping";
            _valsatraIssuedUrl = baseUrl + "ValsatraIssued";
            _userRegisteredUrl = baseUrl + "UserRegistered";
            _getValsatraIssuesUrl = baseUrl + "GetValsatraIssues";
            _getUsersUrl = baseUrl + "GetUsers";
            _getLatestValsatraVersionUrl = baseUrl + "GetLatestValsatraVersion";
            _getValsatraInstallerUrl = baseUrl + "GetValsatraInstaller";
            // Uses the same path as the regular installer and differs only by the portable query
            // flag.
            _getValsatraPortableInstallerUrl = baseUrl + "GetValsatraInstaller?portable=true";
            _getReportUrl = baseUrl + "GetReport";
        }

        public string Ping()
        {
            // A new proxy is created for every call, and the instance keeps no proxy between
            // calls.
            return CreateHttpProxy().Get<string>(_pingUrl);
        }

        public void ValsatraIssued(ValsatraIssuedModel valsatra)
        {
            // The string response is read but discarded, so callers get no confirmation value.
            CreateHttpProxy().Post<ValsatraIssuedModel, string>(_valsatraIssuedUrl, valsatra);
        }

        public async Task ValsatraIssuedAsync(ValsatraIssuedModel valsatra)
        {
            await CreateHttpProxy().PostAsync<ValsatraIssuedModel, string>(_valsatraIssuedUrl, valsatra).ConfigureAwait(false);
        }

        public void UserRegistered(UserRegisteredModel userRegistration)
        {
            CreateHttpProxy().Post<UserRegisteredModel, string>(_userRegisteredUrl, userRegistration);
        }

        public async Task UserRegisteredAsync(UserRegisteredModel userRegistration)
        {
            await CreateHttpProxy().PostAsync<UserRegisteredModel, string>(_userRegisteredUrl, userRegistration).ConfigureAwait(false);
        }

        public PaginatedResult<ValsatraIssueDto> GetValsatraIssues(int pageNo, int pageSize, DateTime? from, DateTime? to)
        {
            // Paging values and the optional date range travel in a POST body, not in the query
            // string.
            var request = new GetValsatraIssuesRequestModel { PageNo = pageNo, PageSize = pageSize, FromDate = from, ToDate = to };
            return CreateHttpProxy().Post<GetValsatraIssuesRequestModel, PaginatedResult<ValsatraIssueDto>>(_getValsatraIssuesUrl, request);
        }

        public PaginatedResult<UserDto> GetUsers(int pageNo, int pageSize)
        {
            var request = new GetUsersRequestModel { PageNo = pageNo, PageSize = pageSize };
            return CreateHttpProxy().Post<GetUsersRequestModel, PaginatedResult<UserDto>>(_getUsersUrl, request);
        }

        public ValsatraVersion GetLatestValsatraVersion()
        {
            // The version arrives as text and is converted locally by ToValsatraVersion after the
            // call returns.
            var result = CreateHttpProxy().Get<string>(_getLatestValsatraVersionUrl, false);
            return result.ToValsatraVersion();
        }

        public async Task<ValsatraVersion> GetLatestValsatraVersionAsync()
        {
            var result = await CreateHttpProxy().GetAsync<string>(_getLatestValsatraVersionUrl, false).ConfigureAwait(false);
            return result.ToValsatraVersion();
        }

        public async Task<Boolean> GetInstallerAsync(string filePath, bool portable)
        {
            // For example, portable=true selects the base URL plus
            // "GetValsatraInstaller?portable=true".
            var actualUrl = portable ? _getValsatraPortableInstallerUrl : _getValsatraInstallerUrl;
            // Writes the download to filePath and passes the proxy's Boolean result straight back
            // to the caller.
            return await CreateHttpProxy().GetFileAsync(actualUrl, filePath, false).ConfigureAwait(false);
        }

        public ValsatraReportModel GetReport()
        {
            // The report object is deserialized directly from the GET response, with no local
            // post-processing.
            return CreateHttpProxy().Get<ValsatraReportModel>(_getReportUrl);
        }
    }
}
