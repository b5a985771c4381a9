/*
 * Looks up a configuration value, such as the service URL or credentials, by key name.
 */
using System.Security.Cryptography.X509Certificates;

namespace SecureTokenAPIWrapper.Interfaces
{
    public interface IAppSettingsProvider
    {
        string GetSetting(string key);
    }
}
