namespace WelvoTro.WebAPI.Client
{
    using Microsoft.Rest;
    using Models;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for Keystonelogin.
    /// </summary>
    public static class KeystoneloginExtensions
    {
        /// <summary>
        /// OTP Login
        /// </summary>
        /// <remarks>
        /// Login User OTP post api changes in a payload with typed object
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='user'>
        /// Login user payload
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static UserSessionProfileInfo LoginOTP(this IKeystonelogin operations, LoginUser user)
        {
            // StartNew with TaskScheduler.Default runs the async call on a thread-pool thread, so
            // its continuations never try to resume on the caller's synchronization context.
            // Blocking on the result from a UI or classic ASP.NET thread therefore cannot
            // deadlock. Calling the async method directly and then waiting on it could. The same
            // pattern is used by every synchronous wrapper in this class.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).LoginOTPAsync(user), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// OTP Login
        /// </summary>
        /// <remarks>
        /// Login User OTP post api changes in a payload with typed object
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='user'>
        /// Login user payload
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static async System.Threading.Tasks.Task<UserSessionProfileInfo> LoginOTPAsync(this IKeystonelogin operations, LoginUser user, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null is passed for the custom headers, so only the default headers of the underlying
            // client go out with this request. ConfigureAwait(false) keeps the continuation off
            // the caller's context, which the synchronous wrapper above relies on.
            using (var _result = await operations.LoginOTPWithHttpMessagesAsync(user, null, cancellationToken).ConfigureAwait(false))
            {
                // The response wrapper is disposed when the using block exits, which releases its
                // HTTP request and response messages. Body has already been deserialized by then,
                // so the returned object stays usable afterwards. Only the body is returned;
                // status code and response headers are discarded here and are reachable only
                // through LoginOTPWithHttpMessagesAsync.
                return _result.Body;
            }
        }

        /// <summary>
        /// NO OTP Login
        /// </summary>
        /// <remarks>
        /// Login User post api changes in a payload with typed object
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='user'>
        /// Login user payload
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static UserSessionProfileInfo Login(this IKeystonelogin operations, LoginUser user)
        {
            // This wraps the async call in the same way as LoginOTP, on the default scheduler with
            // Unwrap and GetResult. It avoids a context deadlock and surfaces the unwrapped
            // exception, and it cannot be cancelled.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).LoginAsync(user), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// NO OTP Login
        /// </summary>
        /// <remarks>
        /// Login User post api changes in a payload with typed object
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='user'>
        /// Login user payload
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static async System.Threading.Tasks.Task<UserSessionProfileInfo> LoginAsync(this IKeystonelogin operations, LoginUser user, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null custom headers are passed, and the continuation is not marshalled back to the
            // caller's context.
            using (var _result = await operations.LoginWithHttpMessagesAsync(user, null, cancellationToken).ConfigureAwait(false))
            {
                // The response is disposed after this returns, but the deserialized body is kept.
                // The caller gets only the UserSessionProfileInfo, not the HTTP status.
                return _result.Body;
            }
        }

        /// <summary>
        /// Returns the User's Profile Information for a Given ID
        /// </summary>
        /// <remarks>
        /// This is the API to return the User's Profile Information for a Given ID
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='email'>
        /// Email to Search
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static System.Collections.Generic.List<UserProfile> SearchByEmail(this IKeystonelogin operations, string email)
        {
            // This is a synchronous wrapper with the same deadlock-avoiding pattern. The email
            // string is forwarded unchanged, with no trimming or null check in this layer.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).SearchByEmailAsync(email), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns the User's Profile Information for a Given ID
        /// </summary>
        /// <remarks>
        /// This is the API to return the User's Profile Information for a Given ID
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='email'>
        /// Email to Search
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<UserProfile>> SearchByEmailAsync(this IKeystonelogin operations, string email, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The continuation runs with ConfigureAwait(false), and no extra headers are added.
            using (var _result = await operations.SearchByEmailWithHttpMessagesAsync(email, null, cancellationToken).ConfigureAwait(false))
            {
                // The list is returned as deserialized. It can hold several profiles for one
                // email, and this layer does not reduce it to a single entry.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update the session to logged out
        /// </summary>
        /// <remarks>
        /// Update the session to logged out
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='sessionID'>
        /// The ID of the session to log out
        /// </param>
        /// <param name='userName'>
        /// The user name associated with the session
        /// </param>
        /// <param name='appCode'>
        /// The unique identifier for the application
        /// </param>
        public static bool? LogOut(this IKeystonelogin operations, int sessionID, string userName, System.Guid appCode)
        {
            // The synchronous LogOut blocks the calling thread until the server answers. The
            // session ID, user name and application code are captured by the lambda, while only
            // the interface travels as task state.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).LogOutAsync(sessionID, userName, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update the session to logged out
        /// </summary>
        /// <remarks>
        /// Update the session to logged out
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='sessionID'>
        /// The ID of the session to log out
        /// </param>
        /// <param name='userName'>
        /// The user name associated with the session
        /// </param>
        /// <param name='appCode'>
        /// The unique identifier for the application
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<bool?> LogOutAsync(this IKeystonelogin operations, int sessionID, string userName, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // All three identifiers are forwarded as given, and an int session ID of zero or below
            // is not rejected here.
            using (var _result = await operations.LogOutWithHttpMessagesAsync(sessionID, userName, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The result is a nullable bool, so a response without a usable value comes back
                // as null rather than false. Callers must treat null separately from a refused
                // logout.
                return _result.Body;
            }
        }

        /// <summary>
        /// Check if session is alive in the SYS_USER_LOGIN_SESSION_LOG
        /// </summary>
        /// <remarks>
        /// Check if session is alive get api takes the log ID, User ID and the
        /// App Code
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='sessionID'>
        /// SessionID to be verified
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// User Id associated to the session ID
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Returns the validation whether the session is lives or not
        /// </returns>
        public static GeneralResponse CheckSession(this IKeystonelogin operations, int sessionID, System.Guid keystoneIdUserGuid, System.Guid appCode)
        {
            // This synchronous session check blocks until the server replies. It avoids a context
            // deadlock by running on the default scheduler and unwrapping the inner task.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).CheckSessionAsync(sessionID, keystoneIdUserGuid, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Check if session is alive in the SYS_USER_LOGIN_SESSION_LOG
        /// </summary>
        /// <remarks>
        /// Check if session is alive get api takes the log ID, User ID and the
        /// App Code
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='sessionID'>
        /// SessionID to be verified
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// User Id associated to the session ID
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the validation whether the session is lives or not
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> CheckSessionAsync(this IKeystonelogin operations, int sessionID, System.Guid keystoneIdUserGuid, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The session ID, user Guid and application code are passed through unvalidated.
            // Guid.Empty is sent as-is if the caller supplies it.
            using (var _result = await operations.CheckSessionWithHttpMessagesAsync(sessionID, keystoneIdUserGuid, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The GeneralResponse body carries the outcome, and this method itself never
                // interprets whether the session is alive.
                return _result.Body;
            }
        }

        /// <summary>
        /// Retrieves additional information from the user session
        /// </summary>
        /// <remarks>
        /// Get the additional information assigned to this session Id
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='sessionID'>
        /// Session ID of user to retrieve information from the session
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Return additional information from the user session.
        /// </returns>
        public static UserSessionInfo GetSessionInfo(this IKeystonelogin operations, int sessionID, System.Guid appCode)
        {
            // The synchronous form has no cancellation path and uses the same thread-pool hop as
            // the other wrappers.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).GetSessionInfoAsync(sessionID, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieves additional information from the user session
        /// </summary>
        /// <remarks>
        /// Get the additional information assigned to this session Id
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='sessionID'>
        /// Session ID of user to retrieve information from the session
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return additional information from the user session.
        /// </returns>
        public static async System.Threading.Tasks.Task<UserSessionInfo> GetSessionInfoAsync(this IKeystonelogin operations, int sessionID, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the session ID and application code identify the session here, unlike
            // CheckSession, which also takes the user Guid.
            using (var _result = await operations.GetSessionInfoWithHttpMessagesAsync(sessionID, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The UserSessionInfo body outlives the disposed response wrapper.
                return _result.Body;
            }
        }

        /// <summary>
        /// Reset KeySite login Active Directory account
        /// FailedAttempts to zero
        /// </summary>
        /// <remarks>
        /// API to resets the faild attempts to zero (lockout error)
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Login User Id
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Return the verification whether the failed attempt was reset
        /// </returns>
        public static GeneralResponse ResetFailedAttempts(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode)
        {
            // This synchronous wrapper for resetting the failed-attempt count blocks the caller
            // until the reset call returns.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).ResetFailedAttemptsAsync(keystoneIdUserGuid, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Reset KeySite login Active Directory account
        /// FailedAttempts to zero
        /// </summary>
        /// <remarks>
        /// API to resets the faild attempts to zero (lockout error)
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Login User Id
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return the verification whether the failed attempt was reset
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> ResetFailedAttemptsAsync(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The user Guid and application code are forwarded untouched.
            using (var _result = await operations.ResetFailedAttemptsWithHttpMessagesAsync(keystoneIdUserGuid, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The reset outcome is reported only through the returned GeneralResponse body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Gets Send RSA question and seteup as auth RSA question
        /// </summary>
        /// <remarks>
        /// Gets Send RSA security question answer for given answer by user
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone login user Guid
        /// </param>
        /// <param name='appCode'>
        /// Application Code
        /// </param>
        /// <returns>
        /// Gets random RSA question assign to user for authentication
        /// </returns>
        public static RBMFASecurityQuestionsAnswer GetRBMFASecurityQuestion(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode)
        {
            // The blocking wrapper runs the request on the thread pool so a caller holding a
            // synchronization context does not deadlock.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).GetRBMFASecurityQuestionAsync(keystoneIdUserGuid, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets Send RSA question and seteup as auth RSA question
        /// </summary>
        /// <remarks>
        /// Gets Send RSA security question answer for given answer by user
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone login user Guid
        /// </param>
        /// <param name='appCode'>
        /// Application Code
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Gets random RSA question assign to user for authentication
        /// </returns>
        public static async System.Threading.Tasks.Task<RBMFASecurityQuestionsAnswer> GetRBMFASecurityQuestionAsync(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The returned question object is the same model type that VerifyRBMFASecurityQuestion
            // later takes as its answer argument.
            using (var _result = await operations.GetRBMFASecurityQuestionWithHttpMessagesAsync(keystoneIdUserGuid, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The question and answer model is handed back as deserialized, and this layer
                // keeps no copy of it.
                return _result.Body;
            }
        }

        /// <summary>
        /// Verify RSA question answer
        /// </summary>
        /// <remarks>
        /// Verify RSA security question answer for given answer by user
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone login user Guid
        /// </param>
        /// <param name='rBMfaSecurityQuestion'>
        /// Security question answer
        /// </param>
        /// <param name='appCode'>
        /// Application Code
        /// </param>
        /// <returns>
        /// Return RSA answer verification
        /// </returns>
        public static GeneralResponse VerifyRBMFASecurityQuestion(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, RBMFASecurityQuestionsAnswer rBMfaSecurityQuestion, System.Guid appCode)
        {
            // The answer object is captured by reference in the lambda, so changing it on another
            // thread before the task runs would change what gets sent.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).VerifyRBMFASecurityQuestionAsync(keystoneIdUserGuid, rBMfaSecurityQuestion, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Verify RSA question answer
        /// </summary>
        /// <remarks>
        /// Verify RSA security question answer for given answer by user
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone login user Guid
        /// </param>
        /// <param name='rBMfaSecurityQuestion'>
        /// Security question answer
        /// </param>
        /// <param name='appCode'>
        /// Application Code
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return RSA answer verification
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> VerifyRBMFASecurityQuestionAsync(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, RBMFASecurityQuestionsAnswer rBMfaSecurityQuestion, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The answer model is passed through unchanged, together with the user Guid and
            // application code.
            using (var _result = await operations.VerifyRBMFASecurityQuestionWithHttpMessagesAsync(keystoneIdUserGuid, rBMfaSecurityQuestion, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The verification result comes back only as the body, and no exception is raised
                // here for a wrong answer.
                return _result.Body;
            }
        }

        /// <summary>
        /// Verify User through PennDOT
        /// </summary>
        /// <remarks>
        /// Verify User through PennDOT. It checks from the vendor
        /// XDataSoap
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone Login User ID
        /// </param>
        /// <param name='firstName'>
        /// First Name of the user
        /// </param>
        /// <param name='lastName'>
        /// Last Name of the user
        /// </param>
        /// <param name='dateOfBirth'>
        /// Date of Birth of the user
        /// </param>
        /// <param name='driversLicenseNumber'>
        /// Driver's License Number of the user
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Return Verification whether the User was verified from PennDOT
        /// </returns>
        public static GeneralResponse PennDOTVerify(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, string firstName, string lastName, System.DateTime dateOfBirth, string driversLicenseNumber, System.Guid appCode)
        {
            // This synchronous identity check blocks until the remote verification completes. All
            // personal fields are captured by the lambda closure.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).PennDOTVerifyAsync(keystoneIdUserGuid, firstName, lastName, dateOfBirth, driversLicenseNumber, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Verify User through PennDOT
        /// </summary>
        /// <remarks>
        /// Verify User through PennDOT. It checks from the vendor
        /// XDataSoap
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone Login User ID
        /// </param>
        /// <param name='firstName'>
        /// First Name of the user
        /// </param>
        /// <param name='lastName'>
        /// Last Name of the user
        /// </param>
        /// <param name='dateOfBirth'>
        /// Date of Birth of the user
        /// </param>
        /// <param name='driversLicenseNumber'>
        /// Driver's License Number of the user
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return Verification whether the User was verified from PennDOT
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> PennDOTVerifyAsync(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, string firstName, string lastName, System.DateTime dateOfBirth, string driversLicenseNumber, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The date of birth is sent as the DateTime given, with no change of time zone or
            // truncation in this layer. The licence number and names are not normalised either.
            using (var _result = await operations.PennDOTVerifyWithHttpMessagesAsync(keystoneIdUserGuid, firstName, lastName, dateOfBirth, driversLicenseNumber, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The verification outcome is read only from the body of the response.
                return _result.Body;
            }
        }

        /// <summary>
        /// Retrieve User's questions from Experian account
        /// </summary>
        /// <remarks>
        /// Sends a request to Experian to retrieve the questions for a user
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='firstName'>
        /// First Name of the user
        /// </param>
        /// <param name='lastName'>
        /// Last name of the user
        /// </param>
        /// <param name='ssn'>
        /// SSN of the user
        /// </param>
        /// <param name='addressLine1'>
        /// First Line of the address of the user
        /// </param>
        /// <param name='addressLine2'>
        /// Second Line of the address of the user if exist
        /// </param>
        /// <param name='city'>
        /// City of the address of the user
        /// </param>
        /// <param name='state'>
        /// State of the address of the user
        /// </param>
        /// <param name='zipCode'>
        /// Zipcode/postal code of the user
        /// </param>
        /// <param name='appCode'>
        /// Application Code
        /// </param>
        /// <returns>
        /// Return the user's questions from Experian
        /// </returns>
        public static ExperianQuestionAnswer RetrieveExperianQuestions(this IKeystonelogin operations, string firstName, string lastName, string ssn, string addressLine1, string addressLine2, string city, string state, string zipCode, System.Guid appCode)
        {
            // The blocking wrapper forwards all nine arguments, including the SSN and the address,
            // through the closure to the async call.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).RetrieveExperianQuestionsAsync(firstName, lastName, ssn, addressLine1, addressLine2, city, state, zipCode, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieve User's questions from Experian account
        /// </summary>
        /// <remarks>
        /// Sends a request to Experian to retrieve the questions for a user
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='firstName'>
        /// First Name of the user
        /// </param>
        /// <param name='lastName'>
        /// Last name of the user
        /// </param>
        /// <param name='ssn'>
        /// SSN of the user
        /// </param>
        /// <param name='addressLine1'>
        /// First Line of the address of the user
        /// </param>
        /// <param name='addressLine2'>
        /// Second Line of the address of the user if exist
        /// </param>
        /// <param name='city'>
        /// City of the address of the user
        /// </param>
        /// <param name='state'>
        /// State of the address of the user
        /// </param>
        /// <param name='zipCode'>
        /// Zipcode/postal code of the user
        /// </param>
        /// <param name='appCode'>
        /// Application Code
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return the user's questions from Experian
        /// </returns>
        public static async System.Threading.Tasks.Task<ExperianQuestionAnswer> RetrieveExperianQuestionsAsync(this IKeystonelogin operations, string firstName, string lastName, string ssn, string addressLine1, string addressLine2, string city, string state, string zipCode, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The optional second address line is forwarded as-is, so null and empty strings reach
            // the request layer unchanged.
            using (var _result = await operations.RetrieveExperianQuestionsWithHttpMessagesAsync(firstName, lastName, ssn, addressLine1, addressLine2, city, state, zipCode, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The returned object holds the questions and, per the parameter description of
                // AnswerExperianQuestions, the session ID that call needs.
                return _result.Body;
            }
        }

        /// <summary>
        /// Answers the Experian questions provided by Experian
        /// </summary>
        /// <remarks>
        /// Submits the answers retrieve by the user and validates with Experian
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneLoginGuid'>
        /// The User's Login Id from KeystoneLogin
        /// </param>
        /// <param name='sessionId'>
        /// Session Id assigned by Experian
        /// </param>
        /// <param name='answers'>
        /// User's selected answers for all questions provided by Experian
        /// </param>
        /// <param name='appCode'>
        /// Application Code
        /// </param>
        /// <returns>
        /// Return the user's verification
        /// </returns>
        public static GeneralResponse AnswerExperianQuestions(this IKeystonelogin operations, System.Guid keystoneLoginGuid, string sessionId, System.Collections.Generic.IList<int?> answers, System.Guid appCode)
        {
            // The answers list is captured by reference, so the caller should not modify it until
            // this call returns.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).AnswerExperianQuestionsAsync(keystoneLoginGuid, sessionId, answers, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Answers the Experian questions provided by Experian
        /// </summary>
        /// <remarks>
        /// Submits the answers retrieve by the user and validates with Experian
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneLoginGuid'>
        /// The User's Login Id from KeystoneLogin
        /// </param>
        /// <param name='sessionId'>
        /// Session Id assigned by Experian
        /// </param>
        /// <param name='answers'>
        /// User's selected answers for all questions provided by Experian
        /// </param>
        /// <param name='appCode'>
        /// Application Code
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return the user's verification
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> AnswerExperianQuestionsAsync(this IKeystonelogin operations, System.Guid keystoneLoginGuid, string sessionId, System.Collections.Generic.IList<int?> answers, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The session ID and answers list are passed through without checking their count or
            // nulls. The list holds nullable ints, so unanswered entries can be sent as null.
            using (var _result = await operations.AnswerExperianQuestionsWithHttpMessagesAsync(keystoneLoginGuid, sessionId, answers, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // Whether the answers verified the user is reported only through the returned
                // body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Generate 2FA One Time Password
        /// </summary>
        /// <remarks>
        /// Generate 2FA One Time Password to send to email and text
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneLoginGuid'>
        /// The User's Login ID from Keystone Login
        /// </param>
        /// <param name='newEmailAddress'>
        /// New email of the user that the system can update
        /// </param>
        /// <param name='newMobilePhoneNumber'>
        /// New phone number of the user that the system can update
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Return the generation of 2FA OTP
        /// </returns>
        public static GeneralResponse GenerateOTP(this IKeystonelogin operations, System.Guid keystoneLoginGuid, string newEmailAddress, string newMobilePhoneNumber, System.Guid appCode)
        {
            // This synchronous wrapper blocks the caller and cannot be cancelled, while a one-time
            // code is generated and sent.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).GenerateOTPAsync(keystoneLoginGuid, newEmailAddress, newMobilePhoneNumber, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Generate 2FA One Time Password
        /// </summary>
        /// <remarks>
        /// Generate 2FA One Time Password to send to email and text
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneLoginGuid'>
        /// The User's Login ID from Keystone Login
        /// </param>
        /// <param name='newEmailAddress'>
        /// New email of the user that the system can update
        /// </param>
        /// <param name='newMobilePhoneNumber'>
        /// New phone number of the user that the system can update
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return the generation of 2FA OTP
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> GenerateOTPAsync(this IKeystonelogin operations, System.Guid keystoneLoginGuid, string newEmailAddress, string newMobilePhoneNumber, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The new email and phone number are forwarded as given, and null values are not
            // filtered here.
            using (var _result = await operations.GenerateOTPWithHttpMessagesAsync(keystoneLoginGuid, newEmailAddress, newMobilePhoneNumber, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the GeneralResponse body is returned. The generated code itself does not
                // appear in this method's signature.
                return _result.Body;
            }
        }

        /// <summary>
        /// Verify the given OTP
        /// </summary>
        /// <remarks>
        /// Verify the given OTP. Return false if the user has exceeded 3
        /// attempts and calls the Lock User function.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneLoginGuid'>
        /// The user's login ID from Keystone Login
        /// </param>
        /// <param name='otp'>
        /// The one time password to verify
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Return the OTP status
        /// </returns>
        public static GeneralResponse VerifyOTP(this IKeystonelogin operations, System.Guid keystoneLoginGuid, string otp, System.Guid appCode)
        {
            // This blocking wrapper for code verification uses the same default-scheduler hop and
            // unwrap as the others.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).VerifyOTPAsync(keystoneLoginGuid, otp, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Verify the given OTP
        /// </summary>
        /// <remarks>
        /// Verify the given OTP. Return false if the user has exceeded 3
        /// attempts and calls the Lock User function.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneLoginGuid'>
        /// The user's login ID from Keystone Login
        /// </param>
        /// <param name='otp'>
        /// The one time password to verify
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return the OTP status
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> VerifyOTPAsync(this IKeystonelogin operations, System.Guid keystoneLoginGuid, string otp, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The code string is passed through untrimmed, so surrounding whitespace would reach
            // the server as part of the code.
            using (var _result = await operations.VerifyOTPWithHttpMessagesAsync(keystoneLoginGuid, otp, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The verification status comes from the body. Retrying after a failure is up to
                // the caller.
                return _result.Body;
            }
        }

        /// <summary>
        /// Register a user
        /// </summary>
        /// <remarks>
        /// Register a user to a Keystone Login Application
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='data'>
        /// User data information to add
        /// </param>
        /// <param name='validate'>
        /// If true, it will perform validation.
        /// </param>
        /// <returns>
        /// Return validation if the account was properly created in kEYSITE
        /// database and AD
        /// </returns>
        public static GeneralResponse Register(this IKeystonelogin operations, AddUserData data, bool? validate = default(bool?))
        {
            // The optional validate flag is captured along with the data and defaults to null when
            // omitted.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).RegisterAsync(data, validate), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Register a user
        /// </summary>
        /// <remarks>
        /// Register a user to a Keystone Login Application
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='data'>
        /// User data information to add
        /// </param>
        /// <param name='validate'>
        /// If true, it will perform validation.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return validation if the account was properly created in kEYSITE
        /// database and AD
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> RegisterAsync(this IKeystonelogin operations, AddUserData data, bool? validate = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null validate value is forwarded unchanged instead of being turned into false.
            using (var _result = await operations.RegisterWithHttpMessagesAsync(data, validate, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the body tells whether registration succeeded, because the HTTP status is
                // discarded with the disposed wrapper.
                return _result.Body;
            }
        }

        /// <summary>
        /// Update User
        /// </summary>
        /// <remarks>
        /// This is to use to update email, cellphone number, and stay logged
        /// in.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='data'>
        /// Information to update
        /// </param>
        public static GeneralResponse UpdateUser(this IKeystonelogin operations, UpdateUserData data)
        {
            // This synchronous update blocks until the server replies. The data object is captured
            // by reference.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).UpdateUserAsync(data), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update User
        /// </summary>
        /// <remarks>
        /// This is to use to update email, cellphone number, and stay logged
        /// in.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='data'>
        /// Information to update
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<GeneralResponse> UpdateUserAsync(this IKeystonelogin operations, UpdateUserData data, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The update payload is sent as given, with null custom headers.
            using (var _result = await operations.UpdateUserWithHttpMessagesAsync(data, null, cancellationToken).ConfigureAwait(false))
            {
                // The update result is returned as the body only.
                return _result.Body;
            }
        }

        /// <summary>
        /// Verifies if the email address is used on KeyStone Login
        /// </summary>
        /// <remarks>
        /// Verifies in the Sys_Login_User if the email address is already in
        /// use
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='emailAddress'>
        /// New email Address to verify
        /// </param>
        /// <param name='currentEmailAddress'>
        /// Current Email Address to ignore if it's the current email
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Return the verification if the email address is in use or not
        /// </returns>
        public static GeneralResponse EmailInUse(this IKeystonelogin operations, string emailAddress, string currentEmailAddress, System.Guid appCode)
        {
            // This blocking wrapper forwards the new and current email addresses through the
            // closure.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).EmailInUseAsync(emailAddress, currentEmailAddress, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Verifies if the email address is used on KeyStone Login
        /// </summary>
        /// <remarks>
        /// Verifies in the Sys_Login_User if the email address is already in
        /// use
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='emailAddress'>
        /// New email Address to verify
        /// </param>
        /// <param name='currentEmailAddress'>
        /// Current Email Address to ignore if it's the current email
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return the verification if the email address is in use or not
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> EmailInUseAsync(this IKeystonelogin operations, string emailAddress, string currentEmailAddress, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The current email is passed alongside the new one so that the user's own address can
            // be excluded from the check. This layer does not compare the two itself.
            using (var _result = await operations.EmailInUseWithHttpMessagesAsync(emailAddress, currentEmailAddress, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The in-use answer is carried in the GeneralResponse body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Verifies if the User Name is used on KeyStone Login
        /// </summary>
        /// <remarks>
        /// Verifies in the Sys_Login_User if the User name is already in use
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userName'>
        /// New User Name to verify
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Return the verification if the Username is in use or not
        /// </returns>
        public static GeneralResponse UserNameInUse(this IKeystonelogin operations, string userName, System.Guid appCode)
        {
            // This synchronous user-name check runs on the thread pool to avoid a context
            // deadlock.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).UserNameInUseAsync(userName, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Verifies if the User Name is used on KeyStone Login
        /// </summary>
        /// <remarks>
        /// Verifies in the Sys_Login_User if the User name is already in use
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='userName'>
        /// New User Name to verify
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Return the verification if the Username is in use or not
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> UserNameInUseAsync(this IKeystonelogin operations, string userName, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The user name is forwarded without trimming or case folding.
            using (var _result = await operations.UserNameInUseWithHttpMessagesAsync(userName, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // Whether the name is taken is read from the body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Change the current KeySite Login user's password
        /// </summary>
        /// <remarks>
        /// Change the current KeySite Login user's password.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone Login User ID
        /// </param>
        /// <param name='oldPassword'>
        /// Old Password to change from
        /// </param>
        /// <param name='newPassword'>
        /// New Password
        /// </param>
        /// <param name='newPasswordConfirmed'>
        /// New Password Confirmed, should be equal to the new password
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Returns the Validation of Password Change
        /// </returns>
        public static GeneralResponse ChangePassword(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, string oldPassword, string newPassword, string newPasswordConfirmed, System.Guid appCode)
        {
            // The old password, new password and confirmation all travel in the lambda closure,
            // and the task state holds only the interface.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).ChangePasswordAsync(keystoneIdUserGuid, oldPassword, newPassword, newPasswordConfirmed, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Change the current KeySite Login user's password
        /// </summary>
        /// <remarks>
        /// Change the current KeySite Login user's password.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone Login User ID
        /// </param>
        /// <param name='oldPassword'>
        /// Old Password to change from
        /// </param>
        /// <param name='newPassword'>
        /// New Password
        /// </param>
        /// <param name='newPasswordConfirmed'>
        /// New Password Confirmed, should be equal to the new password
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the Validation of Password Change
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> ChangePasswordAsync(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, string oldPassword, string newPassword, string newPasswordConfirmed, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This layer never compares the new password with its confirmation. Both are forwarded
            // for the server to judge.
            using (var _result = await operations.ChangePasswordWithHttpMessagesAsync(keystoneIdUserGuid, oldPassword, newPassword, newPasswordConfirmed, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The outcome of the change is reported through the returned body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Reset the current KeySite Login user's password
        /// </summary>
        /// <remarks>
        /// Reset the current KeySite Login user's password.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone Login User ID
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Returns the Validation of Password Reset
        /// </returns>
        public static GeneralResponse ResetPassword(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode)
        {
            // This blocking reset wrapper cannot be cancelled once it starts.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).ResetPasswordAsync(keystoneIdUserGuid, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Reset the current KeySite Login user's password
        /// </summary>
        /// <remarks>
        /// Reset the current KeySite Login user's password.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone Login User ID
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the Validation of Password Reset
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> ResetPasswordAsync(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The user Guid and application code are forwarded unchanged.
            using (var _result = await operations.ResetPasswordWithHttpMessagesAsync(keystoneIdUserGuid, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The reset result is returned only as the body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Sends the User Name with an Email
        /// </summary>
        /// <remarks>
        /// Searches the user for a given email, and returns the User Name for
        /// that email.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='email'>
        /// Email to verify
        /// </param>
        /// <param name='domain'>
        /// Active Directory Domain
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Email is sent with username
        /// </returns>
        public static GeneralResponse ForgotUserName(this IKeystonelogin operations, string email, string domain, System.Guid appCode)
        {
            // This synchronous wrapper forwards the email, domain and application code through the
            // closure.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).ForgotUserNameAsync(email, domain, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sends the User Name with an Email
        /// </summary>
        /// <remarks>
        /// Searches the user for a given email, and returns the User Name for
        /// that email.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='email'>
        /// Email to verify
        /// </param>
        /// <param name='domain'>
        /// Active Directory Domain
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Email is sent with username
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> ForgotUserNameAsync(this IKeystonelogin operations, string email, string domain, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The domain string is passed as given and is not defaulted in this layer.
            using (var _result = await operations.ForgotUserNameWithHttpMessagesAsync(email, domain, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The returned body reports the request outcome. The user name itself is not part
                // of this method's return type.
                return _result.Body;
            }
        }

        /// <summary>
        /// Unlocks the user in time machine and Active Directory
        /// </summary>
        /// <remarks>
        /// Unlock a user in time machine and Active Directory which was locked
        /// due the user's numerous attempts in the KeySite Login page or
        /// Keystone Login WebAPI.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone Login User ID
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Returns the Validation of Unlock User
        /// </returns>
        public static GeneralResponse UnlockUser(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode)
        {
            // This blocking unlock wrapper uses the same default-scheduler, unwrap and GetResult
            // pattern as the others.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).UnlockUserAsync(keystoneIdUserGuid, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Unlocks the user in time machine and Active Directory
        /// </summary>
        /// <remarks>
        /// Unlock a user in time machine and Active Directory which was locked
        /// due the user's numerous attempts in the KeySite Login page or
        /// Keystone Login WebAPI.
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// Keystone Login User ID
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the Validation of Unlock User
        /// </returns>
        public static async System.Threading.Tasks.Task<GeneralResponse> UnlockUserAsync(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The user Guid and application code are forwarded unchanged.
            using (var _result = await operations.UnlockUserWithHttpMessagesAsync(keystoneIdUserGuid, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // The unlock outcome comes only from the body.
                return _result.Body;
            }
        }

        /// <summary>
        /// Returns the User's Profile Information for a Given ID
        /// </summary>
        /// <remarks>
        /// This is the API to return the User's Profile Information for a Given
        /// ID
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// User Id
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static UserProfile GetUserProfile(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode)
        {
            // The synchronous profile lookup blocks the caller until the profile arrives.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).GetUserProfileAsync(keystoneIdUserGuid, appCode), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns the User's Profile Information for a Given ID
        /// </summary>
        /// <remarks>
        /// This is the API to return the User's Profile Information for a Given
        /// ID
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='keystoneIdUserGuid'>
        /// User Id
        /// </param>
        /// <param name='appCode'>
        /// Application Code Id
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static async System.Threading.Tasks.Task<UserProfile> GetUserProfileAsync(this IKeystonelogin operations, System.Guid keystoneIdUserGuid, System.Guid appCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The lookup is by user Guid together with the application code, and both are
            // forwarded unchanged.
            using (var _result = await operations.GetUserProfileWithHttpMessagesAsync(keystoneIdUserGuid, appCode, null, cancellationToken).ConfigureAwait(false))
            {
                // A single UserProfile is returned, unlike SearchByEmail, which returns a list.
                return _result.Body;
            }
        }

        /// <summary>
        /// Returns the User's Profile Information for a Given ID
        /// </summary>
        /// <remarks>
        /// This is the API to return the User's Profile Information for a Given
        /// ID
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='serviceRequestPasswordCheck'>
        /// Serivce request with account name and password to check pwd
        /// strength
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static PasswordCheckResponse Passwordstrength(this IKeystonelogin operations, ServiceRequestPasswordCheck serviceRequestPasswordCheck)
        {
            // The request object is captured by reference and holds the account name and the
            // candidate password.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IKeystonelogin)s).PasswordstrengthAsync(serviceRequestPasswordCheck), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns the User's Profile Information for a Given ID
        /// </summary>
        /// <remarks>
        /// This is the API to return the User's Profile Information for a Given
        /// ID
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='serviceRequestPasswordCheck'>
        /// Serivce request with account name and password to check pwd
        /// strength
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// Returns the User Profile Information
        /// </returns>
        public static async System.Threading.Tasks.Task<PasswordCheckResponse> PasswordstrengthAsync(this IKeystonelogin operations, ServiceRequestPasswordCheck serviceRequestPasswordCheck, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The password-check request is sent as given, with null custom headers.
            using (var _result = await operations.PasswordstrengthWithHttpMessagesAsync(serviceRequestPasswordCheck, null, cancellationToken).ConfigureAwait(false))
            {
                // The strength result is returned as a PasswordCheckResponse, not as a
                // GeneralResponse.
                return _result.Body;
            }
        }

    }
}
