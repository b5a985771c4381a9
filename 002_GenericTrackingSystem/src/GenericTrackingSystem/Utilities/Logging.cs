/*
 * Wraps app settings access and writes log entries through NLog. Errors and warnings carry the
 * exception plus request details taken from the current HttpContext: method, URL, filtered query
 * and form parameters, client, route, and a user name resolved from the user cookie through the
 * people service. Info messages are written without any of these request details.
 */
using NLog;
using NLog.Layouts;
using System;
using System.ComponentModel;
using System.Text.Json;
using System.Web;
using GenericTrackingSystem.Services;

namespace GenericTrackingSystem.Utilities
{
    public class AppSettingsWrapper : IAppSettings
    {
        private readonly System.Collections.Specialized.NameValueCollection _appSettings;

        public AppSettingsWrapper()
        {
            // Reads the app settings collection, where a missing key returns null.
            _appSettings = System.Configuration.ConfigurationManager.AppSettings;
        }

        public string this[string key]
        {
            get
            {
                return _appSettings[key];
            }
        }
    }

    public class AppLogger : IAppLogger
    {
        public void LogError(Exception ex, [Localizable(false)] string message)
        {
            var logger = LogManager.GetCurrentClassLogger();
            var eventInfo = new LogEventInfo(LogLevel.Error, logger.Name, message) { Exception = ex };
            EnrichFromHttpContext(eventInfo);
            // Passing typeof(AppLogger) as the wrapper type lets NLog skip these frames when it
            // works out the call site.
            logger.Log(typeof(AppLogger), eventInfo);
        }

        public void Warn(Exception ex, [Localizable(false)] string message)
        {
            var logger = LogManager.GetCurrentClassLogger();
            var eventInfo = new LogEventInfo(LogLevel.Warn, logger.Name, message) { Exception = ex };
            EnrichFromHttpContext(eventInfo);
            logger.Log(typeof(AppLogger), eventInfo);
        }

        /// <summary>
        /// Unlike LogError and Warn, this attaches no machine or request properties.
        /// </summary>
        public void Info([Localizable(false)] string message) => LogManager.GetCurrentClassLogger().Info(message);

        private void EnrichFromHttpContext(LogEventInfo logEvent)
        {
            var context = HttpContext.Current;
            var request = context?.Request;

            logEvent.Properties["MachineName"] = Environment.MachineName;
            // Outside a request, only the machine name is recorded.
            if (request == null) return;

            var routeData = request.RequestContext?.RouteData?.Values;

            logEvent.Properties["HttpMethod"] = request.HttpMethod;
            logEvent.Properties["RequestUrl"] = request.Url?.ToString();
            logEvent.Properties["Parameters"] = BuildParameters(request);
            logEvent.Properties["UserAgent"] = request.UserAgent;
            logEvent.Properties["IPAddress"] = request.UserHostAddress;
            logEvent.Properties["ControllerName"] = routeData?["controller"]?.ToString();
            logEvent.Properties["ActionName"] = routeData?["action"]?.ToString();
            logEvent.Properties["Username"] = ResolveUsername(request);
        }

        /// <summary>
        /// Query and form keys containing any of these fragments, in any case, are left out of the
        /// logged parameters.
        /// </summary>
        private static readonly string[] SensitiveKeys = { "password", "token", "ssn", "creditcard", "secret", "apikey" };

        private static string ResolveUsername(System.Web.HttpRequest request)
        {
            try
            {
                var cookieValue = request.Cookies["user"]?.Value;
                // Any step that cannot find a person returns the raw cookie value, and any
                // exception returns null so that logging itself does not fail.
                if (string.IsNullOrEmpty(cookieValue)) return cookieValue;

                if (!Guid.TryParse(cookieValue, out Guid guid)) return cookieValue;

                var peopleService = StructureMap.ObjectFactory.TryGetInstance<IPeopleService>();
                if (peopleService == null) return cookieValue;

                var person = peopleService.GetPeopleFromGUID(guid);
                if (person == null) return cookieValue;

                // The result has the form "FirstName LastName (Username)".
                return person.FirstName + " " + person.LastName + " (" + person.Username + ")";
            }
            catch
            {
                return null;
            }
        }

        private static string BuildParameters(System.Web.HttpRequest request)
        {
            // The output looks like "QS:a=1&b=2&|FORM:c=3&", with values written unescaped.
            var sb = new System.Text.StringBuilder("QS:");
            AppendFiltered(sb, request.QueryString);
            sb.Append("|FORM:");
            // A failure while reading the form is swallowed, so the query string part is still
            // logged.
            try { AppendFiltered(sb, request.Form); } catch { }
            return sb.ToString();
        }

        private static void AppendFiltered(System.Text.StringBuilder sb, System.Collections.Specialized.NameValueCollection col)
        {
            foreach (string key in col.Keys)
            {
                // Entries without a name are skipped.
                if (key == null) continue;
                var lower = key.ToLowerInvariant();
                // The check is a substring match, so "userPassword" and "accessToken" are both
                // dropped.
                if (Array.Exists(SensitiveKeys, s => lower.Contains(s))) continue;
                sb.Append(key + "=" + col[key] + "&");
            }
        }
    }
}
