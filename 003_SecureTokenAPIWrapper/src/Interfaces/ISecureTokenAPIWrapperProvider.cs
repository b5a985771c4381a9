/*
 * Client-facing token operations: request a new token from a create model, or expire one either by
 * its Guid alone or by a model carrying it. Each variant targets its own service endpoint and
 * returns the response model.
 */
using SecureTokenAPIWrapper.Models;
using System;
using System.Threading.Tasks;

namespace SecureTokenAPIWrapper.Interfaces
{
    public interface ISecureTokenAPIWrapperProvider
    {
        Task<TokenResponseWrapperModel> GetSecureToken(CreateTokenRequestWrapperModel requestModel);
        Task<TokenResponseWrapperModel> ExpireSecureToken(Guid tokenExpire);
        Task<TokenResponseWrapperModel> ExpireSecureTokenWithDefaultTimeSpan(Guid tokenExpire);
        Task<TokenResponseWrapperModel> ExpireSecureTokenWithPrivateKeys(ExpireTokenRequestWrapperModel requestModel);
        Task<TokenResponseWrapperModel> ExpireSecureTokenWithPrivateKeysAndDefaultTimeSpan(ExpireTokenRequestWrapperModel requestModel);
    }
}
