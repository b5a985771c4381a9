/*
 * Posts a JSON body to the token service and returns the parsed response. The overloads send
 * either a model or a bare Guid token, and they authenticate with Basic credentials or, when a
 * domain is given, with network credentials.
 */
using SecureTokenAPIWrapper.Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SecureTokenAPIWrapper.Interfaces
{
    public interface IHttpProvider
    {
        Task<TokenResponseWrapperModel> Post(string baseUrl, string url, BaseWrapperModel model, string userName, string password);
        Task<TokenResponseWrapperModel> Post(string baseUrl, string url, BaseWrapperModel model, string userName, string password, string domain);
        Task<TokenResponseWrapperModel> Post(string baseUrl, string url, Guid token, string userName, string password);
        Task<TokenResponseWrapperModel> Post(string baseUrl, string url, Guid token, string userName, string password, string domain);
    }
}
