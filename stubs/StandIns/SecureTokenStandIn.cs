// Stand-in for the outside secure-token service that 003_SecureTokenAPIWrapper calls (not the real service).
// It keeps the tokens it issues in memory: a token holds the Value it was requested for, and
// each expire route answers that Value and expires the token, at once or after a default time span.
using System;
using System.Collections.Concurrent;
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    /// <summary>
    /// Issues GUID tokens in memory for POSTs under api/SecureToken/, and checks Basic credentials
    /// only when a user was configured. Create stores the requested Value together with its keys.
    /// Each expire route returns that Value and sets an expiry, either now or DefaultTimeSpan
    /// ahead, and never moves an earlier expiry later; with private keys, they must match the
    /// issued ones. Every answer holds Result and IsValid, and refusals add an error code and
    /// message under status 200.
    /// </summary>
    public class SecureTokenStandIn : IStandIn
    {
        /// <summary>How long a token stays usable after an expire "with default time span".</summary>
        public static readonly TimeSpan DefaultTimeSpan = TimeSpan.FromMinutes(5);

        private class IssuedToken
        {
            public Guid AgencySystemKey;
            public string ApplicationID;
            public string CustomerEmailAddress;
            public string Value;
            public DateTime? ExpiresAtUtc;
        }

        private readonly ConcurrentDictionary<Guid, IssuedToken> _tokens = new ConcurrentDictionary<Guid, IssuedToken>();
        private readonly string _user;
        private readonly string _password;

        public SecureTokenStandIn(string user, string password)
        {
            _user = user;
            _password = password;
        }

        public bool Handle(HttpListenerContext context, string path, string body)
        {
            const string prefix = "api/SecureToken/";
            if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || context.Request.HttpMethod != "POST")
                return false;

            if (_user != null)
            {
                var (user, password) = Program.BasicCredentials(context.Request);
                if (user != _user || password != _password)
                {
                    Program.WriteJson(context, 401, new JObject { ["Message"] = "Authorization has been denied for this request." });
                    return true;
                }
            }

            var request = JToken.Parse(string.IsNullOrWhiteSpace(body) ? "null" : body);
            switch (path.Substring(prefix.Length).ToLowerInvariant())
            {
                case "requestsecuretoken":
                    Program.WriteJson(context, 200, Create(request));
                    return true;
                case "expiresecuretoken":
                    Program.WriteJson(context, 200, Expire(request.ToObject<Guid>(), null, false));
                    return true;
                case "expiresecuretokenwithdefaulttimespan":
                    Program.WriteJson(context, 200, Expire(request.ToObject<Guid>(), null, true));
                    return true;
                case "expiresecuretokenwithprivatekeys":
                    Program.WriteJson(context, 200, Expire(request.Value<string>("Token") is string t ? Guid.Parse(t) : Guid.Empty, request, false));
                    return true;
                case "expiresecuretokenwithprivatekeysanddefaulttimespan":
                    Program.WriteJson(context, 200, Expire(request.Value<string>("Token") is string k ? Guid.Parse(k) : Guid.Empty, request, true));
                    return true;
                default:
                    return false;
            }
        }

        private JObject Create(JToken request)
        {
            var value = request?.Value<string>("Value");
            var applicationId = request?.Value<string>("ApplicationID");
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(applicationId))
                return Refused("100", "Value and ApplicationID are required.");

            var token = Guid.NewGuid();
            _tokens[token] = new IssuedToken
            {
                AgencySystemKey = request.Value<string>("AgencySystemKey") is string key ? Guid.Parse(key) : Guid.Empty,
                ApplicationID = applicationId,
                CustomerEmailAddress = request.Value<string>("CustomerEmailAddress"),
                Value = value
            };
            return new JObject { ["Result"] = token.ToString(), ["IsValid"] = true };
        }

        /// <summary>Answers the token's value and expires it; the private keys, when given, must be the ones it was issued for.</summary>
        private JObject Expire(Guid token, JToken privateKeys, bool defaultTimeSpan)
        {
            var now = DateTime.UtcNow;
            if (!_tokens.TryGetValue(token, out var issued) || (issued.ExpiresAtUtc.HasValue && issued.ExpiresAtUtc.Value <= now))
                return Refused("101", "The token does not exist or has expired.");

            if (privateKeys != null &&
                (privateKeys.Value<string>("AgencySystemKey") != issued.AgencySystemKey.ToString()
                 || privateKeys.Value<string>("ApplicationID") != issued.ApplicationID
                 || privateKeys.Value<string>("CustomerEmailAddress") != issued.CustomerEmailAddress))
                return Refused("102", "The private keys do not match the token.");

            lock (issued)
            {
                var expiresAt = defaultTimeSpan ? now + DefaultTimeSpan : now;
                if (!issued.ExpiresAtUtc.HasValue || expiresAt < issued.ExpiresAtUtc.Value)
                    issued.ExpiresAtUtc = expiresAt;
            }
            return new JObject { ["Result"] = issued.Value, ["IsValid"] = true };
        }

        private static JObject Refused(string code, string message)
        {
            return new JObject { ["Result"] = null, ["IsValid"] = false, ["ErrorCode"] = code, ["ErrorMessage"] = message };
        }
    }
}
