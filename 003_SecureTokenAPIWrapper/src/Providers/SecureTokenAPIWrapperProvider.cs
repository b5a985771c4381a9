/*
 * Exposes the token operations to callers by posting to the token service through an
 * IHttpProvider. Every method reads the base URL and credentials from settings, sets TLS 1.2, and
 * posts either a request model or a bare Guid to its own endpoint path appended to the base URL.
 * Failures of any kind, including exhausted retries and non-success statuses, come back as a
 * response with IsValid false, ErrorCode "103" and the exception message rather than as an
 * exception.
 */
using SecureTokenAPIWrapper.Interfaces;
using SecureTokenAPIWrapper.Models;
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace SecureTokenAPIWrapper.Providers
{
    public class SecureTokenAPIWrapperProvider : ISecureTokenAPIWrapperProvider
    {
        /// <summary>
        /// Created by the first constructor, or supplied by the caller in the second.
        /// </summary>
        private IHttpProvider _httpProvider;
        private IExceptionProvider _exceptionProvider;
        private IAppSettingsProvider _appSettingsProvider;

        public SecureTokenAPIWrapperProvider(IAppSettingsProvider appSettingsProvider,
                                 IExceptionProvider exceptionProvider)
        {
            _appSettingsProvider = appSettingsProvider;
            _exceptionProvider = exceptionProvider;
            // The HttpProvider logs its retried failures through this same exception provider.
            _httpProvider = new HttpProvider(_exceptionProvider);
            _appSettingsProvider = appSettingsProvider;
        }

        /// <summary>
        /// Lets the caller supply the HTTP provider instead of creating one.
        /// </summary>
        public SecureTokenAPIWrapperProvider(IAppSettingsProvider appSettingsProvider,
                                 IHttpProvider httpProvider,
                                 IExceptionProvider exceptionProvider)
        {
            _appSettingsProvider = appSettingsProvider;
            _httpProvider = httpProvider;
            _exceptionProvider = exceptionProvider;
        }

        public async Task<TokenResponseWrapperModel> GetSecureToken(CreateTokenRequestWrapperModel requestModel)
        {
            TokenResponseWrapperModel response = new TokenResponseWrapperModel();

            try
            {
                var baseUrl = _appSettingsProvider.GetSetting("SecureTokenAPIUrl");
                var userName = _appSettingsProvider.GetSetting("SecureTokenAPIUsername");
                var password = _appSettingsProvider.GetSetting("SecureTokenAPIPassword");
                var newSignatureUrl = "api/SecureToken/RequestSecureToken";

                // Assigns the process-wide ServicePointManager protocol set, replacing it with TLS
                // 1.2 alone, before the request is made.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Awaiting here surfaces a faulted Post task after HttpProvider's retries, so the
                // failure lands in the catch below.
                response = await _httpProvider.Post(baseUrl, baseUrl + newSignatureUrl, requestModel, userName, password);
            }
            catch (Exception ex)
            {
                // Writes onto the instance created at the start of the method, since the await
                // never assigned it; "103" is the single error code this class sets.
                response.IsValid = false;
                response.ErrorCode = "103";
                response.ErrorMessage = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Posts the bare Guid, which travels as a quoted JSON string, to ExpireSecureToken.
        /// </summary>
        public async Task<TokenResponseWrapperModel> ExpireSecureToken(Guid tokenExpire)
        {
            TokenResponseWrapperModel response = new TokenResponseWrapperModel();

            try
            {
                var baseUrl = _appSettingsProvider.GetSetting("SecureTokenAPIUrl");
                var userName = _appSettingsProvider.GetSetting("SecureTokenAPIUsername");
                var password = _appSettingsProvider.GetSetting("SecureTokenAPIPassword");
                var newSignatureUrl = "api/SecureToken/ExpireSecureToken";

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                response = await _httpProvider.Post(baseUrl, baseUrl + newSignatureUrl, tokenExpire, userName, password);
            }
            catch (Exception ex)
            {
                response.IsValid = false;
                response.ErrorCode = "103";
                response.ErrorMessage = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Sends the same Guid body as ExpireSecureToken, to the
        /// ExpireSecureTokenWithDefaultTimeSpan path.
        /// </summary>
        public async Task<TokenResponseWrapperModel> ExpireSecureTokenWithDefaultTimeSpan(Guid tokenExpire)
        {
            TokenResponseWrapperModel response = new TokenResponseWrapperModel();

            try
            {
                var baseUrl = _appSettingsProvider.GetSetting("SecureTokenAPIUrl");
                var userName = _appSettingsProvider.GetSetting("SecureTokenAPIUsername");
                var password = _appSettingsProvider.GetSetting("SecureTokenAPIPassword");
                var newSignatureUrl = "api/SecureToken/ExpireSecureTokenWithDefaultTimeSpan";

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                response = await _httpProvider.Post(baseUrl, baseUrl + newSignatureUrl, tokenExpire, userName, password);
            }
            catch (Exception ex)
            {
                response.IsValid = false;
                response.ErrorCode = "103";
                response.ErrorMessage = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Posts the full expire model, so Token travels together with the other model fields.
        /// </summary>
        public async Task<TokenResponseWrapperModel> ExpireSecureTokenWithPrivateKeys(ExpireTokenRequestWrapperModel requestModel)
        {
            TokenResponseWrapperModel response = new TokenResponseWrapperModel();

            try
            {
                var baseUrl = _appSettingsProvider.GetSetting("SecureTokenAPIUrl");
                var userName = _appSettingsProvider.GetSetting("SecureTokenAPIUsername");
                var password = _appSettingsProvider.GetSetting("SecureTokenAPIPassword");
                var newSignatureUrl = "api/SecureToken/ExpireSecureTokenWithPrivateKeys";

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                response = await _httpProvider.Post(baseUrl, baseUrl + newSignatureUrl, requestModel, userName, password);
            }
            catch (Exception ex)
            {
                response.IsValid = false;
                response.ErrorCode = "103";
                response.ErrorMessage = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Sends the same expire model as ExpireSecureTokenWithPrivateKeys, to its own endpoint
        /// path.
        /// </summary>
        public async Task<TokenResponseWrapperModel> ExpireSecureTokenWithPrivateKeysAndDefaultTimeSpan(ExpireTokenRequestWrapperModel requestModel)
        {
            TokenResponseWrapperModel response = new TokenResponseWrapperModel();

            try
            {
                var baseUrl = _appSettingsProvider.GetSetting("SecureTokenAPIUrl");
                var userName = _appSettingsProvider.GetSetting("SecureTokenAPIUsername");
                var password = _appSettingsProvider.GetSetting("SecureTokenAPIPassword");
                var newSignatureUrl = "api/SecureToken/ExpireSecureTokenWithPrivateKeysAndDefaultTimeSpan";

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                response = await _httpProvider.Post(baseUrl, baseUrl + newSignatureUrl, requestModel, userName, password);
            }
            catch (Exception ex)
            {
                response.IsValid = false;
                response.ErrorCode = "103";
                response.ErrorMessage = ex.Message;
            }

            // On success this is the deserialized service response, with IsValid taken from the
            // JSON.
            return response;
        }
    }
}
