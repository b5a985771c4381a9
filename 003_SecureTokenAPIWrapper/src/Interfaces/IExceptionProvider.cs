/*
 * Logs an exception, optionally tagged with a request key; HttpProvider passes null.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace SecureTokenAPIWrapper.Interfaces
{
    public interface IExceptionProvider
    {
        void LogError(Guid? requestKey, Exception ex);
    }
}
