namespace WelvoTro.WebAPI.Client
{
    using Microsoft.Rest;
    using Models;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Keystonelogin operations. Each sends one request to api/Keystonelogin/{operation} and
    /// answers the HTTP request and response with the deserialized body; customHeaders are added
    /// to the request, and an answer other than 2xx throws <see cref="HttpOperationException"/>.
    /// </summary>
    public partial interface IKeystonelogin
    {
        /// <summary>
        /// OTP Login: posts the login user payload and answers the user's session profile.
        /// </summary>
        Task<HttpOperationResponse<UserSessionProfileInfo>> LoginOTPWithHttpMessagesAsync(LoginUser user, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// NO OTP Login: posts the login user payload and answers the user's session profile.
        /// </summary>
        Task<HttpOperationResponse<UserSessionProfileInfo>> LoginWithHttpMessagesAsync(LoginUser user, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Answers the profiles of the users with the given email.
        /// </summary>
        Task<HttpOperationResponse<List<UserProfile>>> SearchByEmailWithHttpMessagesAsync(string email, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Update the session to logged out; answers whether it was.
        /// </summary>
        Task<HttpOperationResponse<bool?>> LogOutWithHttpMessagesAsync(int sessionID, string userName, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Check if session is alive for the user and application.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> CheckSessionWithHttpMessagesAsync(int sessionID, System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Retrieves additional information from the user session.
        /// </summary>
        Task<HttpOperationResponse<UserSessionInfo>> GetSessionInfoWithHttpMessagesAsync(int sessionID, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Reset the login account's failed attempts to zero.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> ResetFailedAttemptsWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets a random security question assigned to the user for authentication.
        /// </summary>
        Task<HttpOperationResponse<RBMFASecurityQuestionsAnswer>> GetRBMFASecurityQuestionWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Verify the user's answer to a security question.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> VerifyRBMFASecurityQuestionWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, RBMFASecurityQuestionsAnswer rBMfaSecurityQuestion, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Verify the user through the driver's license record.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> PennDOTVerifyWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, string firstName, string lastName, System.DateTime dateOfBirth, string driversLicenseNumber, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Retrieve the identity-verification questions for a user.
        /// </summary>
        Task<HttpOperationResponse<ExperianQuestionAnswer>> RetrieveExperianQuestionsWithHttpMessagesAsync(string firstName, string lastName, string ssn, string addressLine1, string addressLine2, string city, string state, string zipCode, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Submits the user's answers to the identity-verification questions.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> AnswerExperianQuestionsWithHttpMessagesAsync(System.Guid keystoneLoginGuid, string sessionId, IList<int?> answers, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Generate a 2FA One Time Password to send to email and text.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> GenerateOTPWithHttpMessagesAsync(System.Guid keystoneLoginGuid, string newEmailAddress, string newMobilePhoneNumber, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Verify the given OTP.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> VerifyOTPWithHttpMessagesAsync(System.Guid keystoneLoginGuid, string otp, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Register a user to a Keystone Login Application.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> RegisterWithHttpMessagesAsync(AddUserData data, bool? validate = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Update the user's email, cellphone number and stay-logged-in choice.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> UpdateUserWithHttpMessagesAsync(UpdateUserData data, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Verifies if the email address is already in use.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> EmailInUseWithHttpMessagesAsync(string emailAddress, string currentEmailAddress, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Verifies if the User Name is already in use.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> UserNameInUseWithHttpMessagesAsync(string userName, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Change the login user's password.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> ChangePasswordWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, string oldPassword, string newPassword, string newPasswordConfirmed, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Reset the login user's password.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> ResetPasswordWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Sends the User Name for the given email by email.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> ForgotUserNameWithHttpMessagesAsync(string email, string domain, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Unlocks a user locked after too many failed attempts.
        /// </summary>
        Task<HttpOperationResponse<GeneralResponse>> UnlockUserWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the User's Profile Information for a Given ID.
        /// </summary>
        Task<HttpOperationResponse<UserProfile>> GetUserProfileWithHttpMessagesAsync(System.Guid keystoneIdUserGuid, System.Guid appCode, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Checks the strength of a password for an account.
        /// </summary>
        Task<HttpOperationResponse<PasswordCheckResponse>> PasswordstrengthWithHttpMessagesAsync(ServiceRequestPasswordCheck serviceRequestPasswordCheck, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
