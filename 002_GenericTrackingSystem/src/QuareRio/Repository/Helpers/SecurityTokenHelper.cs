using GenericTrackingSystem.Properties;
using System;
using System.Collections.Specialized;
using System.Configuration;
using SecureTokenAPIWrapper.Interfaces;
using SecureTokenAPIWrapper.Models;
using SecureTokenAPIWrapper.Providers;

namespace QuareRio.Repository.Helpers
{
    /// <summary>
    /// Class that composes the storage of the SecureTokenAPITokens
    /// </summary>
    public class SecurityTokenHelper
    {
        /// <summary>
        /// Returns a secure token from the SecureTokenApi
        /// </summary>
        /// <param name="ApplicationID">The ApplicationID of the application using the token</param>
        /// <param name="AgencySystemKey">The SecurityTokenKey assigned to the particular application</param>
        /// <param name="value">The string that holds the Query Operation that should be exectured to perform a Validate or Execute Query call</param>
        /// <returns></returns>
        public string GetSecureToken(string ApplicationID, Guid AgencySystemKey, string value)
        {
            // Creates a token through the external token service and returns the service's result
            // string.
            string secureToken = string.Empty;
            var provider = new SecureTokenAPIWrapperProvider(new AppSettingsProvider(), new ExceptionLogProvider());
            var request = new CreateTokenRequestWrapperModel
            {
                AgencySystemKey = AgencySystemKey,
                ApplicationID = ApplicationID,
                RequestName = "Create Token For eGrantsIntegratedAPI",
                CustomerEmailAddress = "test",
                Value = value
            };

            // Blocks the calling thread until the async call finishes.
            var result = provider.GetSecureToken(request).ConfigureAwait(false).GetAwaiter().GetResult();

            // Any invalid result becomes an exception carrying the service's error code and
            // message.
            if (!result.IsValid)
                throw new Exception(result.ErrorCode + " " + result.ErrorMessage);

            secureToken = result.Result;

            return secureToken;
        }



        /// <summary>
        /// Expires a token at the service and returns the result it held. Any failure propagates
        /// unchanged.
        /// </summary>
        public string ExpireSecureToken(Guid Token)
        {
            try
            {
                string secureToken = string.Empty;
                var provider = new SecureTokenAPIWrapperProvider(new AppSettingsProvider(), new ExceptionLogProvider());
                var result = provider.ExpireSecureToken(Token).ConfigureAwait(false).GetAwaiter().GetResult();
                if (!result.IsValid)
                    throw new Exception(result.ErrorCode + " " + result.ErrorMessage);

                secureToken = result.Result;

                return secureToken;

            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Decrypts a secure token value
        /// </summary>
        /// <param name="value">The encrypted value</param>
        /// <returns>The decrypted value</returns>
        public string GetDecryptedValueForToken(string value)
        {
            string secureToken = string.Empty;
            var provider = new EncryptionProvider();
            secureToken = provider.Decrypt(value);

            return secureToken;
        }


        /// <summary>
        /// Encrypts a secure token value
        /// </summary>
        /// <param name="value">The value to encrypt</param>
        /// <returns>The encrypted value</returns>
        public string EncryptToken(string value)
        {
            string secureToken = string.Empty;
            var provider = new EncryptionProvider();
            secureToken = provider.Encrypt(value);

            return secureToken;
        }


        /// <summary>
        /// Gets a secure token results
        /// </summary>
        /// <param name="securityToken">The security token</param>
        /// <returns>The secure token results</returns>
        public string GetTokenResults(Guid securityToken)
        {
            try
            {
                string tokenResults = string.Empty;

                // Convert.ToBoolean returns false for a missing setting but throws on a value
                // other than true or false.
                bool isSecurityTokenEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsSecurityTokenEnabled"]);
                if (isSecurityTokenEnabled)
                {
                    tokenResults = ExpireSecureToken(securityToken);
                }

                bool isSecureTokenEncryptionEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsSecureTokenEncryptionEnabled"]);

                // When token retrieval is disabled, tokenResults is still empty at this point, so
                // the decrypt call receives an empty string.
                if (isSecureTokenEncryptionEnabled)
                {
                    tokenResults = GetDecryptedValueForToken(tokenResults);
                }

                return tokenResults;
            }
            catch (Exception ex)
            {
                // Every failure, including configuration parse errors, reaches callers under this
                // single resource message with the cause kept as the inner exception.
                throw new Exception(Resources.Error_UnableToRetrieveInfoFromToken, ex);
            }
        }


        /// <summary>
        /// Validates a secure token results
        /// </summary>
        /// <param name="results">The secure token results</param>
        /// <param name="key">The key expected in the results</param>
        public void ValidateTokenResults(NameValueCollection results, string key)
        {
            try
            {
                // A NameValueCollection returns null for a missing key, so a missing key and a
                // blank value fail in the same way.
                string result = results[key];

                if (string.IsNullOrWhiteSpace(result))
                {
                    //Required key not found in token.
                    throw new Exception(string.Format(Resources.Error_RequiredKey, key));
                }
            }
            catch (Exception ex)
            {
                // The required-key exception above is also caught here, so its message appears
                // nested inside the parse-error message.
                throw new Exception(string.Format(Resources.Error_ParseTokenResults, ex.Message), ex);
            }
        }


        /// <summary>
        /// App settings provider
        /// </summary>
        public class AppSettingsProvider : IAppSettingsProvider
        {
            /// <summary>
            /// Gets the Setting Value from web.config
            /// </summary>
            /// <param name="key">Key value to get the value</param>
            /// <returns>Returns Setting Value</returns>
            public string GetSetting(string key)
            {
                // Returns null when the key is absent from appSettings.
                return ConfigurationManager.AppSettings[key];
            }

        }

        /// <summary>
        /// Exception log provider
        /// </summary>
        public class ExceptionLogProvider : IExceptionProvider
        {
            /// <summary>
            /// Log error details
            /// </summary>
            /// <param name="requestKey">Request Key</param>
            /// <param name="ex">Exception</param>
            public void LogError(Guid? requestKey, Exception ex)
            {
                // Turns any error the wrapper reports into an exception thrown back into the token
                // call.
                throw ex;
            }
        }
    }
}
