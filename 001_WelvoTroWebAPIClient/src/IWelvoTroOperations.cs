namespace WelvoTro.WebAPI.Client
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The service's operations outside the Keystonelogin group, sent to api/{operation}; they
    /// answer and throw as the <see cref="IKeystonelogin"/> operations do.
    /// </summary>
    public partial interface IWelvoTroOperations
    {
        /// <summary>
        /// Posts the login user payload to the dual login and answers the user's session.
        /// </summary>
        Task<HttpOperationResponse<UserSessionInfo>> PostDualLoginWithHttpMessagesAsync(LoginUser user, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Answers the profile of the user with the given id.
        /// </summary>
        Task<HttpOperationResponse<UserProfileInfo>> GetUserProfileWithHttpMessagesAsync(string id, string appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Answers the user's session if it is still logged in.
        /// </summary>
        Task<HttpOperationResponse<UserSessionInfo>> GetCheckLoginWithHttpMessagesAsync(string sessionID, string identityPortalUserGuid, string appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Answers the HTML of the MVC login page.
        /// </summary>
        Task<HttpOperationResponse<string>> GetMVCLoginPageHTMLWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
