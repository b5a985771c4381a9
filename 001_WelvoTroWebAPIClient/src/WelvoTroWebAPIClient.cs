namespace WelvoTro.WebAPI.Client
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Client of the Keystone login Web API. Set <see cref="BaseUri"/>, then call the operation
    /// groups through their extension methods, e.g. <c>client.Keystonelogin.Login(user)</c>.
    /// </summary>
    public partial class WelvoTroWebAPIClient : ServiceClient<WelvoTroWebAPIClient>
    {
        /// <summary>
        /// Creates the client; the handlers, if any, run in order before the HTTP client handler.
        /// </summary>
        public WelvoTroWebAPIClient(params DelegatingHandler[] handlers) : base(handlers)
        {
            Keystonelogin = new Keystonelogin(this);
            WelvoTroOperations = new WelvoTroOperations(this);
        }

        /// <summary>
        /// The base URI of the service; each operation's relative path is added to it.
        /// </summary>
        public System.Uri BaseUri { get; set; }

        /// <summary>
        /// The Keystone login operations (api/Keystonelogin/...).
        /// </summary>
        public IKeystonelogin Keystonelogin { get; private set; }

        /// <summary>
        /// The dual-login and profile operations (api/...).
        /// </summary>
        public IWelvoTroOperations WelvoTroOperations { get; private set; }

        /// <summary>
        /// Sends one operation's request and reads its JSON answer (or, for a string answer that
        /// is not JSON, its text) into the body of the returned response.
        /// </summary>
        /// <param name='method'>
        /// The HTTP method.
        /// </param>
        /// <param name='path'>
        /// The path relative to <see cref="BaseUri"/>.
        /// </param>
        /// <param name='body'>
        /// The object sent as the JSON body, or null for none.
        /// </param>
        /// <param name='customHeaders'>
        /// Headers added to the request, or null.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        /// <param name='query'>
        /// The query parameters; those whose value is null are left out.
        /// </param>
        /// <exception cref="HttpOperationException">
        /// Thrown when the service answers a status code other than 2xx.
        /// </exception>
        internal async Task<HttpOperationResponse<T>> SendAsync<T>(HttpMethod method, string path, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] query)
        {
            var url = BaseUri.AbsoluteUri.TrimEnd('/') + "/" + path;
            var parameters = query.Where(q => q.Value != null)
                .Select(q => q.Name + "=" + System.Uri.EscapeDataString(q.Value as string ?? JsonConvert.SerializeObject(q.Value).Trim('"')))
                .ToList();
            if (parameters.Count > 0)
            {
                url += "?" + string.Join("&", parameters);
            }

            var request = new HttpRequestMessage(method, url);
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            string requestContent = null;
            if (body != null)
            {
                requestContent = JsonConvert.SerializeObject(body);
                request.Content = new StringContent(requestContent, Encoding.UTF8, "application/json");
            }

            cancellationToken.ThrowIfCancellationRequested();
            var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            var responseContent = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                var exception = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", response.StatusCode))
                {
                    Request = new HttpRequestMessageWrapper(request, requestContent),
                    Response = new HttpResponseMessageWrapper(response, responseContent),
                };
                request.Dispose();
                response.Dispose();
                throw exception;
            }

            var result = new HttpOperationResponse<T> { Request = request, Response = response };
            if (!string.IsNullOrEmpty(responseContent))
            {
                var isJson = response.Content.Headers.ContentType?.MediaType == "application/json";
                result.Body = typeof(T) == typeof(string) && !isJson
                    ? (T)(object)responseContent
                    : JsonConvert.DeserializeObject<T>(responseContent);
            }
            return result;
        }
    }
}
