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

                // Both values go into the query string without escaping. With the default fein,
                // the request carries an empty "fein=" parameter rather than omitting it.
                var response = tokenClient.GetAsync($"api/partnerAdmin/getassignedContract?email={userLogon}&fein={fein}").Result;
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
                var granteeDetailDto = JsonConvert.DeserializeObject<GranteeDetailDTO>(responseContent);

                return granteeDetailDto;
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
                var result = JsonConvert.DeserializeObject<EsaDataDTO>(responseContent);
                return result;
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
