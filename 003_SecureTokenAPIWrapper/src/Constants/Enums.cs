/*
 * String constants for the token service: relative endpoint paths under api/SecureToken, one for
 * each create or expire operation, and the configuration key names for the service base address,
 * user name and password.
 */
namespace SecureTokenAPIWrapper.Constants
{
    public class Urls
    {
        public const string Create = "api/SecureToken/RequestSecureToken";
        public const string Expire = "api/SecureToken/ExpireSecureToken";
        public const string ExpireSecureTokenWithDefaultTimeSpan = "api/SecureToken/ExpireSecureTokenWithDefaultTimeSpan";
        public const string ExpireSecureTokenWithPrivateKeys = "api/SecureToken/ExpireSecureTokenWithPrivateKeys";
        public const string ExpireSecureTokenWithPrivateKeysAndDefaultTimeSpan = "api/SecureToken/ExpireSecureTokenWithPrivateKeysAndDefaultTimeSpan";
    }

    /// <summary>
    /// These values match the keys that the wrapper provider reads through
    /// IAppSettingsProvider.GetSetting.
    /// </summary>
    public class AppSettingKeys
    {
        public const string secureTokenAPIUrl = "SecureTokenAPIUrl";
        public const string secureTokenAPIUsername = "SecureTokenAPIUsername";
        public const string secureTokenAPIPassword = "SecureTokenAPIPassword";
    }
}
