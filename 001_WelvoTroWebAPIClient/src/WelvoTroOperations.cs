/*
 * Thin wrappers that send each operation through the shared client's SendAsync, which builds the
 * URL from BaseUri, adds any custom headers, sends the request and reads the answer into the
 * response body. None of these methods holds logic or state of its own; the client passed in at
 * construction is the only thing they share. A non-2xx status becomes an HttpOperationException
 * thrown from SendAsync, and query arguments that are null are dropped from the URL.
 */
namespace WelvoTro.WebAPI.Client
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The operations outside the Keystonelogin group over HTTP, to api/{operation}: the login
    /// user is posted as the JSON body, the lookups are GETs with query parameters of the
    /// arguments' names.
    /// </summary>
    public partial class WelvoTroOperations : IWelvoTroOperations
    {
        /// <summary>
        /// The client whose BaseUri and HttpClient every operation here uses.
        /// </summary>
        private readonly WelvoTroWebAPIClient _client;

        /// <summary>
        /// Internal, so only the client's constructor creates it, passing itself in.
        /// </summary>
        internal WelvoTroOperations(WelvoTroWebAPIClient client)
        {
            _client = client;
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<UserSessionInfo>> PostDualLoginWithHttpMessagesAsync(LoginUser user, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // SendAsync adds request content only when the body is not null, so a null user is
            // posted with no body at all.
            return _client.SendAsync<UserSessionInfo>(HttpMethod.Post, "api/DualLogin", user, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<UserProfileInfo>> GetUserProfileWithHttpMessagesAsync(string id, string appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // For id "7" and appCode "X" the request goes to
            // {BaseUri}/api/UserProfile?id=7&appCode=X, with each value passed through
            // Uri.EscapeDataString; a null appCode leaves only id=7.
            return _client.SendAsync<UserProfileInfo>(HttpMethod.Get, "api/UserProfile", null, customHeaders, cancellationToken, ("id", id), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<UserSessionInfo>> GetCheckLoginWithHttpMessagesAsync(string sessionID, string identityPortalUserGuid, string appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Any of the three arguments that is null is left out of the query string rather than
            // sent empty.
            return _client.SendAsync<UserSessionInfo>(HttpMethod.Get, "api/CheckLogin", null, customHeaders, cancellationToken, ("sessionID", sessionID), ("identityPortalUserGuid", identityPortalUserGuid), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<string>> GetMVCLoginPageHTMLWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // An answer whose Content-Type is not application/json is returned as raw text; a JSON
            // answer is deserialized as a JSON string instead.
            return _client.SendAsync<string>(HttpMethod.Get, "api/MVCLoginPageHTML", null, customHeaders, cancellationToken);
        }
    }
}
