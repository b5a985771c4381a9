using GenericTrackingSystem.Repository;
using GenericTrackingSystem.Repository.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Wraps the Data Transfer API calls. Each public method logs in for a new bearer token, makes
    /// one GET with its own short-lived HttpClient, and throws on any non-success status.
    /// </summary>
    public class EsaApiHttpClient : IEsaApiClient, IDisposable
    {
        private readonly HttpClient _http;
        private bool _disposed;

        public EsaApiHttpClient()
        {
            // Initialize the internal HTTP client with no base address
            _http = new HttpClient();
        }

        /// <summary>
        /// Authenticates with the Data Transfer API and retrieves a Bearer token,
        /// which is required before making authenticated requests to the DTS API.
        /// </summary>
        /// <returns>A BearerTokenResponse containing the Token and its Expiration.</returns>
        private BearerTokenResponse GetBearerToken()
        {
            // If an appSettings key is missing, its value is null and is serialized as a JSON null
            // rather than left out.
            var credentials = new
            {
                username = ConfigurationManager.AppSettings["DataTransferApiUsername"],
                password = ConfigurationManager.AppSettings["DataTransferApiPassword"]
            };

            var content = new System.Net.Http.StringContent(
                Newtonsoft.Json.JsonConvert.SerializeObject(credentials),
                System.Text.Encoding.UTF8,
                "application/json");

            using (var authClient = new System.Net.Http.HttpClient())
            {
                // The request paths are relative, so they resolve against this base. The base
                // needs a trailing slash, or its last path segment is replaced. A missing setting
                // makes the Uri constructor throw.
                authClient.BaseAddress = new System.Uri(ConfigurationManager.AppSettings["DataTransferApiEndPoint"]);
                authClient.DefaultRequestHeaders.Accept.Add(
                    new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                // Result blocks until the call completes. Transport failures surface as an
                // AggregateException, not the exception below.
                var response = authClient
                    .PostAsync("api/Users/BearerToken", content)
                    .Result;

                // The response body is not read on failure, so only the status code reaches the
                // caller.
                if (!response.IsSuccessStatusCode)
                    throw new System.Exception(
                        "DataTransferApi authentication failed. Status: " + response.StatusCode);

                var responseContent = response.Content.ReadAsStringAsync().Result;
                return Newtonsoft.Json.JsonConvert.DeserializeObject<BearerTokenResponse>(responseContent);
            }
        }
        /// <summary>
        /// Calls the ESA API to get the contracts assigned to a partner admin.
        /// </summary>
        /// <param name="userLogon">User email.</param>
        ///  <param name="fein">Organization FEIN (optional).</param>
        /// <returns>List of contracts with Program and Account/MPIN.</returns>
        public List<GranteeDetailDTO> GetAssignedContract(string userLogon, string fein = "")
        {
            // A token is requested on every call. The Expiration is never checked, so no token is
            // reused across calls.
            var tokenResponse = GetBearerToken();
            using (var tokenClient = new System.Net.Http.HttpClient())
            {
                tokenClient.BaseAddress = new System.Uri(ConfigurationManager.AppSettings["DataTransferApiEndPoint"]);
                tokenClient.DefaultRequestHeaders.Accept.Add(
                    new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                tokenClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenResponse.Token);

                // Both values are escaped before going into the query string. With the default fein,
                // the request carries an empty "fein=" parameter rather than omitting it.
                var response = tokenClient.GetAsync($"api/partnerAdmin/getassignedContract?email={Uri.EscapeDataString(userLogon ?? string.Empty)}&fein={Uri.EscapeDataString(fein ?? string.Empty)}").Result;
                if (!response.IsSuccessStatusCode)
                    throw new ApplicationException($"ESA API request failed. Status: {response.StatusCode}");

                var responseContent = response.Content.ReadAsStringAsync().Result;
                var result = JsonConvert.DeserializeObject<List<GranteeDetailDTO>>(responseContent);
                // A JSON body of null deserializes to null, so this method always returns a list
                // and never null.
                return result ?? new List<GranteeDetailDTO>();
            }
        }
    

    /// <summary>
    /// Calls the DataTransferApi client method <c>GetESAGranteeByEsaProgramIdAndFein</c>,
    /// which retrieves the ESA grantee record for the specified ESA program and FEIN.
    /// </summary>
    /// <param name="programId">The unique identifier of the ESA program for which the grantee detail is requested.</param>
    /// <param name="fein">The Federal Employer Identification Number (FEIN) associated with the ESA grantee.</param>
    /// <param name="people">Person object.</param>
    /// <returns>
    /// A <see cref="GranteeDetailDTO"/> containing the ESA grantee details for the specified program and FEIN.
    /// </returns>
    public GranteeDetailDTO GetGranteeByEsaProgramIdAndFein(int programId, string fein, PeopleDTO people)
        {
            var tokenResponse = GetBearerToken();
            using (var tokenClient = new System.Net.Http.HttpClient())
            {
                tokenClient.BaseAddress = new System.Uri(ConfigurationManager.AppSettings["DataTransferApiEndPoint"]);
                tokenClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                tokenClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenResponse.Token);

                // The query parameter here is named feinId, not fein as in GetAssignedContract.
                var response = tokenClient.GetAsync(string.Format("api/PartnerAdmin/GetESAGranteeByEsaProgramIdAndFein?programId={0}&feinId={1}", programId, fein)).Result;
                if (!response.IsSuccessStatusCode)
                    throw new System.Exception("DataTransferApi request failed. Status: " + response.StatusCode);

                var responseContent = response.Content.ReadAsStringAsync().Result;

                // A JSON body of null gives a null result, and it is returned as is. Callers must
                // handle null here, unlike GetAssignedContract.
                return JsonConvert.DeserializeObject<GranteeDetailDTO>(responseContent);
            }
        }

        /// <summary>
        /// Calls the DataTransferApi getBosApprovedProjects endpoint to retrieve
        /// approved BOS projects and their report data for a given grantee.
        /// </summary>
        /// <param name="zendalixProgramId">The ZENDALIX program ID of the grantee.</param>
        /// <param name="status">The status filter (e.g. "Approved").</param>
        /// <param name="fiscalYears">A comma-separated list of fiscal years to query.</param>
        /// <param name="contractFilter">Optional contract filter in "accountNumber-year" format.</param>
        /// <returns>EsaDataDTO containing the grantee, program, accounts, and report data.</returns>
        public EsaDataDTO GetApprovedProjectData(int zendalixProgramId, string status, string fiscalYears, string contractFilter)
        {
            var tokenResponse = GetBearerToken();
            using (var tokenClient = new System.Net.Http.HttpClient())
            {
                tokenClient.BaseAddress = new System.Uri(ConfigurationManager.AppSettings["DataTransferApiEndPoint"]);
                tokenClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                tokenClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenResponse.Token);

                // A null or empty filter is sent as the literal text "null". For example, ""
                // becomes contractFilter=null, while "12345-2024" is passed through unchanged.
                var filterParam = string.IsNullOrEmpty(contractFilter) ? "null" : contractFilter;
                // status and fiscalYears are inserted without escaping, so commas in a list such
                // as "2023,2024" reach the query unchanged.
                var response = tokenClient.GetAsync(string.Format("api/ReportData/getBosApprovedProjects?zendalixProgramId={0}&status={1}&fiscalYears={2}&contractFilter={3}", zendalixProgramId, status, fiscalYears, filterParam)).Result;
                if (!response.IsSuccessStatusCode)
                    throw new System.Exception("DataTransferApi request failed. Status: " + response.StatusCode);

                var responseContent = response.Content.ReadAsStringAsync().Result;
                // May return null when the body is a JSON null.
                return JsonConvert.DeserializeObject<EsaDataDTO>(responseContent);
            }
        }

        /// <summary>
        /// Calls the DataTransferApi GetEsaPrograms endpoint: every ESA program.
        /// </summary>
        public List<EsaProgramDTO> GetEsaPrograms()
        {
            return GetData<List<EsaProgramDTO>>("api/PartnerAdmin/GetEsaPrograms") ?? new List<EsaProgramDTO>();
        }

        /// <summary>
        /// Calls the DataTransferApi GetGranteeByEsaProgramId endpoint: the contract data of every
        /// grantee of the ESA program.
        /// </summary>
        public List<EsaContractDataDTO> GetGranteeByEsaProgramId(int esaProgramId)
        {
            return GetData<List<EsaContractDataDTO>>(string.Format("api/PartnerAdmin/GetGranteeByEsaProgramId?esaProgramId={0}", esaProgramId))
                ?? new List<EsaContractDataDTO>();
        }

        /// <summary>
        /// Calls the DataTransferApi GetGranteeEsaData endpoint: the contract data of the contract
        /// number, or null.
        /// </summary>
        public EsaContractDataDTO GetGranteeEsaData(string contractNumber)
        {
            return GetData<EsaContractDataDTO>(string.Format("api/PartnerAdmin/GetGranteeEsaData?contractNumber={0}", contractNumber));
        }

        /// <summary>
        /// Calls the DataTransferApi getEsaApplicationAndGranteeData endpoint: the application and
        /// grantee data of the ESA id, or null.
        /// </summary>
        public ESAApplicationAndGranteeDataDTO GetEsaApplicationAndGranteeData(string esaId)
        {
            return GetData<ESAApplicationAndGranteeDataDTO>(string.Format("api/ReportData/getEsaApplicationAndGranteeData?esaId={0}", esaId));
        }

        /// <summary>
        /// Calls the DataTransferApi getEsaReportData endpoint for the ESA id in the ZENDALIX
        /// program; each flag asks for one more kind of data (invoices, site codes, project manager).
        /// </summary>
        public EsaDataDTO GetEsaReportData(bool getInvoiceData, bool getSiteCodes, bool getProjectManager, string esaId, int programId)
        {
            return GetData<EsaDataDTO>(string.Format("api/ReportData/getEsaReportData?esaId={0}&programId={1}&getInvoiceData={2}&getSiteCodes={3}&getProjectManager={4}",
                esaId, programId, getInvoiceData, getSiteCodes, getProjectManager));
        }

        /// <summary>
        /// Calls the DataTransferApi getBosFundsAvailable endpoint; the contract filter is sent as
        /// in GetApprovedProjectData.
        /// </summary>
        public EsaDataDTO GetEsaAvailableFundsData(int zendalixProgramId, string fiscalYears, string contractFilter)
        {
            var filterParam = string.IsNullOrEmpty(contractFilter) ? "null" : contractFilter;
            return GetData<EsaDataDTO>(string.Format("api/ReportData/getBosFundsAvailable?zendalixProgramId={0}&fiscalYears={1}&contractFilter={2}", zendalixProgramId, fiscalYears, filterParam));
        }

        /// <summary>
        /// Calls the DataTransferApi getBosLegislativeDistricts endpoint.
        /// </summary>
        public EsaDataDTO GetLegislativeDistrictReportData(int zendalixProgramId, string fiscalYears, string quareRioStatuses, string counties)
        {
            return GetData<EsaDataDTO>(string.Format("api/ReportData/getBosLegislativeDistricts?zendalixProgramId={0}&fiscalYears={1}&quareRioStatuses={2}&counties={3}",
                zendalixProgramId, fiscalYears, quareRioStatuses, counties));
        }

        /// <summary>
        /// Calls the DataTransferApi getBosProjectList endpoint.
        /// </summary>
        public EsaDataDTO GetProjectListReportData(int zendalixProgramId, string fiscalYears, string quareRioStatuses, string counties)
        {
            return GetData<EsaDataDTO>(string.Format("api/ReportData/getBosProjectList?zendalixProgramId={0}&fiscalYears={1}&quareRioStatuses={2}&counties={3}",
                zendalixProgramId, fiscalYears, quareRioStatuses, counties));
        }

        /// <summary>
        /// The GET of the calls above, made as the first three make theirs: a new bearer token, then
        /// the request; throws on a non-success status and answers the body (null for a JSON null).
        /// </summary>
        private T GetData<T>(string requestUri)
        {
            var tokenResponse = GetBearerToken();
            using (var tokenClient = new System.Net.Http.HttpClient())
            {
                tokenClient.BaseAddress = new System.Uri(ConfigurationManager.AppSettings["DataTransferApiEndPoint"]);
                tokenClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                tokenClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenResponse.Token);

                var response = tokenClient.GetAsync(requestUri).Result;
                if (!response.IsSuccessStatusCode)
                    throw new System.Exception("DataTransferApi request failed. Status: " + response.StatusCode);

                return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls do nothing after the first, so disposing twice does not throw.
            if (!_disposed)
            {
                if (disposing)
                    _http?.Dispose();
                _disposed = true;
            }
        }

        // Private class to hold the Bearer token response from DTS
        private class BearerTokenResponse
        {
            public string Token { get; set; }
            public DateTime Expiration { get; set; }
        }
    }
}
