/*
 * Sends token-service requests over HTTP with retries. Each public Post overload builds a Polly
 * policy that retries any exception after 1, 2 and 3 seconds, logging each retried failure, and
 * runs DoPost inside it. DoPost serializes the model or Guid to JSON, posts it with either domain
 * network credentials or a Basic header, turns a non-success status into an exception, and
 * deserializes the body into the response model. The Post methods block on each request and return
 * an already completed task, which is faulted with the last exception once the retries run out.
 */
using Polly;
using Polly.Retry;
using SecureTokenAPIWrapper.Interfaces;
using SecureTokenAPIWrapper.Models;
using System;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Security;
using System.Net;

namespace SecureTokenAPIWrapper.Providers
{
    public class HttpProvider : IHttpProvider
    {
        /// <summary>
        /// Receives each retried failure from the retry callbacks.
        /// </summary>
        private IExceptionProvider _exceptionProvider;

        public HttpProvider(IExceptionProvider exceptionProvider)
        {
            _exceptionProvider = exceptionProvider;
        }

        public async Task<TokenResponseWrapperModel> Post(string baseUrl, string url, BaseWrapperModel model, string userName, string password)
        {
            var response = new TokenResponseWrapperModel();
            // Allows up to four attempts in total; this synchronous policy sleeps on the calling
            // thread, waiting at most 6 seconds across the three retries.
            RetryPolicy policy = Policy
            .Handle<Exception>()
            .WaitAndRetry(new[]
            {
                TimeSpan.FromSeconds(1),
                TimeSpan.FromSeconds(2),
                TimeSpan.FromSeconds(3)
            }
            , (exception, timeSpan) =>
            {
                // Runs before each wait, so the first three failures are logged with a null
                // request key, while the final failure is only rethrown.
                _exceptionProvider.LogError(null, exception);
            });

            // Execute rethrows the last exception once the retries are spent; because this is an
            // async method, that exception faults the returned task rather than throwing at the
            // call.
            response = policy.Execute(() => DoPost(baseUrl, userName, password, model, url, response));
            return response;
        }

        /// <summary>
        /// Same retry wrapping, but a non-empty domain switches DoPost to network credentials
        /// instead of Basic auth.
        /// </summary>
        public async Task<TokenResponseWrapperModel> Post(string baseUrl, string url, BaseWrapperModel model, string userName, string password, string domain)
        {
            var response = new TokenResponseWrapperModel();
            RetryPolicy policy = Policy
            .Handle<Exception>()
            .WaitAndRetry(new[]
            {
                TimeSpan.FromSeconds(1),
                TimeSpan.FromSeconds(2),
                TimeSpan.FromSeconds(3)
            }
            , (exception, timeSpan) =>
            {
                _exceptionProvider.LogError(null, exception);
            });

            response = policy.Execute(() => DoPost(baseUrl, userName, password, domain, model, url, response));
            return response;
        }

        /// <summary>
        /// Guid overload: the token itself is serialized, so the body is a quoted JSON string
        /// rather than an object.
        /// </summary>
        public async Task<TokenResponseWrapperModel> Post(string baseUrl, string url, Guid token, string userName, string password)
        {
            var response = new TokenResponseWrapperModel();
            RetryPolicy policy = Policy
            .Handle<Exception>()
            .WaitAndRetry(new[]
            {
                TimeSpan.FromSeconds(1),
                TimeSpan.FromSeconds(2),
                TimeSpan.FromSeconds(3)
            }
            , (exception, timeSpan) =>
            {
                _exceptionProvider.LogError(null, exception);
            });

            response = policy.Execute(() => DoPost(baseUrl, userName, password, token, url, response));
            return response;
        }

        /// <summary>
        /// Combines the Guid body with the domain-credential path.
        /// </summary>
        public async Task<TokenResponseWrapperModel> Post(string baseUrl, string url, Guid token, string userName, string password, string domain)
        {
            var response = new TokenResponseWrapperModel();
            RetryPolicy policy = Policy
            .Handle<Exception>()
            .WaitAndRetry(new[]
            {
                TimeSpan.FromSeconds(1),
                TimeSpan.FromSeconds(2),
                TimeSpan.FromSeconds(3)
            }
            , (exception, timeSpan) =>
            {
                _exceptionProvider.LogError(null, exception);
            });

            response = policy.Execute(() => DoPost(baseUrl, userName, password, domain, token, url, response));
            return response;
        }

        /// <summary>
        /// Builds a Basic header from the ASCII bytes of "user:password", so user "u" and password
        /// "p" give "dTpw", and any non-ASCII character becomes '?'. Returns null if either part is
        /// empty.
        /// </summary>
        private AuthenticationHeaderValue SetSecurity(string userName, string password, HttpClient client)
        {
            AuthenticationHeaderValue authHeader = null;

            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
            {
                string credentials = string.Format("{0}:{1}", userName, password);
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(credentials);
                authHeader = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(bytes));
            }

            return authHeader;
        }

        /// <summary>
        /// Routes to the full DoPost with an empty domain, which selects the Basic-header branch.
        /// </summary>
        private TokenResponseWrapperModel DoPost(string baseUrl, string userName, string password, object model, string url, TokenResponseWrapperModel response)
        {
            return DoPost(baseUrl, userName, password, string.Empty, model, url, response);
        }

        private TokenResponseWrapperModel DoPost(string baseUrl, string userName, string password, string domain, object model, string url, TokenResponseWrapperModel response)
        {
            // Serialization happens inside the retried delegate, so a serialization failure is
            // also retried by the policy.
            var stringJsonContent = JsonConvert.SerializeObject(model);
            try
            {
                // A non-empty domain uses a handler-level NetworkCredential with PreAuthenticate,
                // and no Basic header is set on this path.
                if (!string.IsNullOrEmpty(domain))
                {
                    HttpClientHandler clientHandler = new HttpClientHandler();
                    clientHandler.PreAuthenticate = true;
                    clientHandler.Credentials = new NetworkCredential(userName, password, domain);

                    using (var httpClient = new HttpClient(clientHandler))
                    {
                        // Throws for a null or relative baseUrl, and that exception is retried
                        // like any other; callers pass an absolute url, which takes precedence
                        // over BaseAddress.
                        httpClient.BaseAddress = new Uri(baseUrl);
                        httpClient.DefaultRequestHeaders.Accept.Clear();
                        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        // Blocking on .Result wraps transport failures in an AggregateException,
                        // and its message is what later reaches ErrorMessage.
                        Task<HttpResponseMessage> result = httpClient.PostAsync(url, new StringContent(stringJsonContent, Encoding.UTF8, "application/json"));

                        // A non-success status becomes an exception named after the status; for
                        // example, 401 gives the message "Unauthorized", which triggers a retry.
                        if (!result.Result.IsSuccessStatusCode)
                        {
                            throw new Exception(result.Result.StatusCode.ToString());
                        }

                        Task<string> task = result.Result.Content.ReadAsStringAsync();
                        string responseBody = task.Result;
                        // Replaces the passed-in response entirely; fields absent from the JSON
                        // keep their defaults, so a missing IsValid reads as false.
                        response = JsonConvert.DeserializeObject<TokenResponseWrapperModel>(responseBody);
                    }
                }
                else
                {
                    using (var httpClient = new HttpClient())
                    {
                        httpClient.BaseAddress = new Uri(baseUrl);
                        httpClient.DefaultRequestHeaders.Accept.Clear();
                        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        // Basic auth is sent only when both the user name and the password are
                        // non-empty; otherwise the request goes out unauthenticated.
                        if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                        {
                            httpClient.DefaultRequestHeaders.Authorization = SetSecurity(userName, password, httpClient);
                        }

                        Task<HttpResponseMessage> result = httpClient.PostAsync(url, new StringContent(stringJsonContent, Encoding.UTF8, "application/json"));

                        if (!result.Result.IsSuccessStatusCode)
                        {
                            throw new Exception(result.Result.StatusCode.ToString());
                        }

                        Task<string> task = result.Result.Content.ReadAsStringAsync();
                        string responseBody = task.Result;
                        response = JsonConvert.DeserializeObject<TokenResponseWrapperModel>(responseBody);
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }

            return response;
        }
    }
}
