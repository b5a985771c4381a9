/*
 * Turns each Keystonelogin operation into one call on the owning WelvoTroWebAPIClient. A public
 * method picks the operation name, the result type and which of its arguments form the body or the
 * query, then hands them to Get or Post. Those helpers prefix the name with the route and pass
 * everything on to the client's SendAsync. The only state is the readonly client reference, and no
 * call depends on an earlier one here. Any required order comes from the service's own flows, such
 * as retrieving questions before answering them or generating an OTP before verifying it.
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
    /// The Keystonelogin operations over HTTP: lookups are GET, everything else POST, to
    /// api/Keystonelogin/{operation}; the model (or list) argument is the JSON body and the other
    /// arguments are query parameters of the same names.
    /// </summary>
    public partial class Keystonelogin : IKeystonelogin
    {
        /// <summary>
        /// Both helpers send every request through this client, so this group keeps no HTTP state
        /// of its own; it is set once in the constructor and never replaced.
        /// </summary>
        private readonly WelvoTroWebAPIClient _client;

        /// <summary>
        /// Internal, so only code in the same assembly can create the group and bind it to a
        /// client.
        /// </summary>
        internal Keystonelogin(WelvoTroWebAPIClient client)
        {
            _client = client;
        }

        private Task<HttpOperationResponse<T>> Get<T>(string operation, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string, object)[] query)
        {
            return _client.SendAsync<T>(HttpMethod.Get, "api/Keystonelogin/" + operation, null, customHeaders, cancellationToken, query);
        }

        /// <summary>
        /// The body may be null: most POSTs below send nothing in the body and put every input in
        /// the query. The query array is empty when a caller passes no pairs, as the login
        /// operations do.
        /// </summary>
        private Task<HttpOperationResponse<T>> Post<T>(string operation, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string, object)[] query)
        {
            return _client.SendAsync<T>(HttpMethod.Post, "api/Keystonelogin/" + operation, body, customHeaders, cancellationToken, query);
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<UserSessionProfileInfo>> LoginOTPWithHttpMessagesAsync(LoginUser user, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same payload and result type as Login; only the operation name in the path differs.
            return Post<UserSessionProfileInfo>("LoginOTP", user, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<UserSessionProfileInfo>> LoginWithHttpMessagesAsync(LoginUser user, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Post<UserSessionProfileInfo>("Login", user, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<List<UserProfile>>> SearchByEmailWithHttpMessagesAsync(string email, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Answers a list, so one email can yield several profiles, each the same UserProfile
            // type that GetUserProfile answers.
            return Get<List<UserProfile>>("SearchByEmail", customHeaders, cancellationToken, ("email", email));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<bool?>> LogOutWithHttpMessagesAsync(int sessionID, string userName, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A POST with no body; the int and Guid arguments are boxed into the query tuples, and
            // turning them into text is left to SendAsync.
            return Post<bool?>("LogOut", null, customHeaders, cancellationToken, ("sessionID", sessionID), ("userName", userName), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> CheckSessionWithHttpMessagesAsync(int sessionID, System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The user and application Guids and the int session ID all go in the query; the
            // outcome comes back as Success and Message.
            return Get<GeneralResponse>("CheckSession", customHeaders, cancellationToken, ("sessionID", sessionID), ("keystoneIdUserGuid", keystoneIdUserGuid), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<UserSessionInfo>> GetSessionInfoWithHttpMessagesAsync(int sessionID, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Answers a UserSessionInfo, the same type PostDualLogin and GetCheckLogin answer,
            // whose Success tells whether the session is open.
            return Get<UserSessionInfo>("GetSessionInfo", customHeaders, cancellationToken, ("sessionID", sessionID), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> ResetFailedAttemptsWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Post<GeneralResponse>("ResetFailedAttempts", null, customHeaders, cancellationToken, ("keystoneIdUserGuid", keystoneIdUserGuid), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<RBMFASecurityQuestionsAnswer>> GetRBMFASecurityQuestionWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Answers the same model type that VerifyRBMFASecurityQuestion posts, so a caller can
            // fill Answer on the returned object and send it back.
            return Get<RBMFASecurityQuestionsAnswer>("GetRBMFASecurityQuestion", customHeaders, cancellationToken, ("keystoneIdUserGuid", keystoneIdUserGuid), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> VerifyRBMFASecurityQuestionWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, RBMFASecurityQuestionsAnswer rBMfaSecurityQuestion, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Mixes both channels: the question-and-answer model is the JSON body, while the user
            // and application Guids are query pairs.
            return Post<GeneralResponse>("VerifyRBMFASecurityQuestion", rBMfaSecurityQuestion, customHeaders, cancellationToken, ("keystoneIdUserGuid", keystoneIdUserGuid), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> PennDOTVerifyWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, string firstName, string lastName, System.DateTime dateOfBirth, string driversLicenseNumber, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No body: all six inputs, including the DateTime dateOfBirth, are query pairs; the
            // date's text form is chosen by SendAsync, not here.
            return Post<GeneralResponse>("PennDOTVerify", null, customHeaders, cancellationToken, ("keystoneIdUserGuid", keystoneIdUserGuid), ("firstName", firstName), ("lastName", lastName), ("dateOfBirth", dateOfBirth), ("driversLicenseNumber", driversLicenseNumber), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<ExperianQuestionAnswer>> RetrieveExperianQuestionsWithHttpMessagesAsync(string firstName, string lastName, string ssn, string addressLine1, string addressLine2, string city, string state, string zipCode, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Nine query pairs and no body, listed in parameter order; addressLine2 is passed even
            // when null, and SendAsync decides how a null value is sent.
            return Post<ExperianQuestionAnswer>("RetrieveExperianQuestions", null, customHeaders, cancellationToken, ("firstName", firstName), ("lastName", lastName), ("ssn", ssn), ("addressLine1", addressLine1), ("addressLine2", addressLine2), ("city", city), ("state", state), ("zipCode", zipCode), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> AnswerExperianQuestionsWithHttpMessagesAsync(System.Guid keystoneLoginGuid, string sessionId, IList<int?> answers, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The answers list is the body; sessionId is the SessionId from the
            // ExperianQuestionAnswer that RetrieveExperianQuestions answered. Each entry is the
            // index of the chosen item in a question's Choices, as IdentityQuestion describes.
            return Post<GeneralResponse>("AnswerExperianQuestions", answers, customHeaders, cancellationToken, ("keystoneLoginGuid", keystoneLoginGuid), ("sessionId", sessionId), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> GenerateOTPWithHttpMessagesAsync(System.Guid keystoneLoginGuid, string newEmailAddress, string newMobilePhoneNumber, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The keystoneLoginGuid sent here is the one VerifyOTP later checks the code against;
            // the new email and phone are query pairs.
            return Post<GeneralResponse>("GenerateOTP", null, customHeaders, cancellationToken, ("keystoneLoginGuid", keystoneLoginGuid), ("newEmailAddress", newEmailAddress), ("newMobilePhoneNumber", newMobilePhoneNumber), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> VerifyOTPWithHttpMessagesAsync(System.Guid keystoneLoginGuid, string otp, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the OTP text, the login Guid and the app code travel, all as query pairs.
            return Post<GeneralResponse>("VerifyOTP", null, customHeaders, cancellationToken, ("keystoneLoginGuid", keystoneLoginGuid), ("otp", otp), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> RegisterWithHttpMessagesAsync(AddUserData data, bool? validate = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // validate defaults to null and is always passed as a pair; how a null value appears
            // in the query is up to SendAsync. The application code travels inside the AddUserData
            // body rather than as a separate argument.
            return Post<GeneralResponse>("Register", data, customHeaders, cancellationToken, ("validate", validate));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> UpdateUserWithHttpMessagesAsync(UpdateUserData data, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes no appCode or user Guid arguments: both travel inside UpdateUserData, so the
            // body alone identifies the user and the application.
            return Post<GeneralResponse>("UpdateUser", data, customHeaders, cancellationToken);
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> EmailInUseWithHttpMessagesAsync(string emailAddress, string currentEmailAddress, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A GET with three pairs; currentEmailAddress goes alongside the address being
            // checked, and the verdict is in the GeneralResponse Success.
            return Get<GeneralResponse>("EmailInUse", customHeaders, cancellationToken, ("emailAddress", emailAddress), ("currentEmailAddress", currentEmailAddress), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> UserNameInUseWithHttpMessagesAsync(string userName, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same shape as EmailInUse but with a single name to check.
            return Get<GeneralResponse>("UserNameInUse", customHeaders, cancellationToken, ("userName", userName), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> ChangePasswordWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, string oldPassword, string newPassword, string newPasswordConfirmed, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // All three password strings, old, new and confirmed, are query pairs; the helper does
            // not compare newPassword with newPasswordConfirmed.
            return Post<GeneralResponse>("ChangePassword", null, customHeaders, cancellationToken, ("keystoneIdUserGuid", keystoneIdUserGuid), ("oldPassword", oldPassword), ("newPassword", newPassword), ("newPasswordConfirmed", newPasswordConfirmed), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> ResetPasswordWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes only the user and app Guids, with no new password from the caller.
            return Post<GeneralResponse>("ResetPassword", null, customHeaders, cancellationToken, ("keystoneIdUserGuid", keystoneIdUserGuid), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> ForgotUserNameWithHttpMessagesAsync(string email, string domain, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Unlike most operations, this one identifies the user by email rather than by Guid,
            // and adds a domain pair.
            return Post<GeneralResponse>("ForgotUserName", null, customHeaders, cancellationToken, ("email", email), ("domain", domain), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<GeneralResponse>> UnlockUserWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same inputs as ResetFailedAttempts but a different operation name.
            return Post<GeneralResponse>("UnlockUser", null, customHeaders, cancellationToken, ("keystoneIdUserGuid", keystoneIdUserGuid), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<UserProfile>> GetUserProfileWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Answers a bare UserProfile keyed by Guids, unlike the operation with the same name
            // in IWelvoTroOperations, which takes string IDs and wraps the profile in
            // UserProfileInfo.
            return Get<UserProfile>("GetUserProfile", customHeaders, cancellationToken, ("keystoneIdUserGuid", keystoneIdUserGuid), ("appCode", appCode));
        }

        /// <inheritdoc />
        public Task<HttpOperationResponse<PasswordCheckResponse>> PasswordstrengthWithHttpMessagesAsync(ServiceRequestPasswordCheck serviceRequestPasswordCheck, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The request model is the only input and goes in the body. The answer is a
            // PasswordCheckResponse, which adds no fields to GeneralResponse, so Success and
            // Message carry the verdict.
            return Post<PasswordCheckResponse>("Passwordstrength", serviceRequestPasswordCheck, customHeaders, cancellationToken);
        }
    }
}
