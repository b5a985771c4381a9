/*
 * Rejects Web API requests whose X-Batch-Api-Key header does not exactly match the
 * BatchServiceApiKey app setting, and can be placed on a controller or an action. Setting Response
 * short-circuits the pipeline, while leaving it null lets the action run. An unset key answers
 * 503, a missing header answers 401, and a blank or wrong value answers 401.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace GenericTrackingSystem.Utilities
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class BatchServiceAuthAttribute : AuthorizationFilterAttribute
    {
        private const string ApiKeyHeaderName = "X-Batch-Api-Key";
        private const string AppSettingKey = "BatchServiceApiKey";

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (actionContext == null)
            {
                throw new ArgumentNullException(nameof(actionContext));
            }

            var configuredApiKey = ConfigurationManager.AppSettings[AppSettingKey];
            // This is checked before the header, so a server without a configured key refuses
            // every request rather than comparing against a blank value.
            if (string.IsNullOrWhiteSpace(configuredApiKey))
            {
                actionContext.Response = actionContext.Request.CreateResponse(
                    HttpStatusCode.ServiceUnavailable,
                    "Batch service authentication is not configured on this server.");
                return;
            }

            if (!actionContext.Request.Headers.TryGetValues(ApiKeyHeaderName, out var providedValues))
            {
                actionContext.Response = actionContext.Request.CreateResponse(
                    HttpStatusCode.Unauthorized,
                    "Missing required authentication header.");
                return;
            }

            // Only the first header value is compared and any further values are ignored. The
            // comparison is ordinal, so case matters.
            var providedApiKey = providedValues.FirstOrDefault();
            if (string.IsNullOrWhiteSpace(providedApiKey) ||
                !string.Equals(providedApiKey, configuredApiKey, StringComparison.Ordinal))
            {
                actionContext.Response = actionContext.Request.CreateResponse(
                    HttpStatusCode.Unauthorized,
                    "Invalid API key.");
            }
        }
    }
}
