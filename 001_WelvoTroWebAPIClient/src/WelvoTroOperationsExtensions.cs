namespace WelvoTro.WebAPI.Client
{
    using Microsoft.Rest;
    using Models;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for WelvoTroOperations.
    /// </summary>
    public static class WelvoTroOperationsExtensions
    {
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static UserSessionInfo PostDualLogin(this IWelvoTroOperations operations, LoginUser user)
            {
                // Sync-over-async: the async call is started on the default thread-pool scheduler,
                // so its continuations never need the caller's synchronization context. Blocking
                // on it here therefore cannot deadlock a UI or ASP.NET thread. GetResult rethrows
                // the original exception instead of wrapping it in an AggregateException.
                return Task.Factory.StartNew(s => ((IWelvoTroOperations)s).PostDualLoginAsync(user), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<UserSessionInfo> PostDualLoginAsync(this IWelvoTroOperations operations, LoginUser user, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing null sends no custom headers. The response wrapper is disposed once Body
                // has been read, which releases the underlying HTTP request and response, so the
                // caller receives only the deserialized model.
                using (var _result = await operations.PostDualLoginWithHttpMessagesAsync(user, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static UserProfileInfo GetUserProfile(this IWelvoTroOperations operations, string id, string appCode)
            {
                // Same sync-over-async pattern as PostDualLogin. The call cannot be cancelled
                // because no token is passed.
                return Task.Factory.StartNew(s => ((IWelvoTroOperations)s).GetUserProfileAsync(id, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<UserProfileInfo> GetUserProfileAsync(this IWelvoTroOperations operations, string id, string appCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The HTTP response is disposed after Body is taken; keep only the returned model
                // and do not hold on to the response.
                using (var _result = await operations.GetUserProfileWithHttpMessagesAsync(id, appCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static UserSessionInfo GetCheckLogin(this IWelvoTroOperations operations, string sessionID, string identityPortalUserGuid, string appCode)
            {
                // Blocks the calling thread until the session check completes. It runs on the
                // thread pool to avoid capturing the caller's context.
                return Task.Factory.StartNew(s => ((IWelvoTroOperations)s).GetCheckLoginAsync(sessionID, identityPortalUserGuid, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<UserSessionInfo> GetCheckLoginAsync(this IWelvoTroOperations operations, string sessionID, string identityPortalUserGuid, string appCode, CancellationToken cancellationToken = default(CancellationToken))
            {
                using (var _result = await operations.GetCheckLoginWithHttpMessagesAsync(sessionID, identityPortalUserGuid, appCode, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static string GetMVCLoginPageHTMLWithHttpMessages(this IWelvoTroOperations operations)
        {
            // Unlike the other synchronous wrappers, this one has no async counterpart; it calls
            // the HTTP-message method directly with no custom headers and no cancellation, and
            // then reads Body. The response object that holds that body is never disposed here.
            return Task.Factory.StartNew(s => ((IWelvoTroOperations)s).GetMVCLoginPageHTMLWithHttpMessagesAsync(null, default(CancellationToken)), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult().Body;
        }
    }
}
