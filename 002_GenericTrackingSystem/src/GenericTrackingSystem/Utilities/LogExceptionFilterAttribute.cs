/*
 * Logs unhandled Web API exceptions through AppLogger, then marks the request in HttpContext.Items
 * as already logged.
 */
using System;
using System.Web;
using System.Web.Http.Filters;

namespace GenericTrackingSystem.Utilities
{
    public class LogExceptionFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));

            // Canceled requests, including TaskCanceledException, are not logged.
            if (context.Exception is OperationCanceledException)
                return;

            new AppLogger().LogError(context.Exception, "Unhandled Web API exception");
            if (HttpContext.Current != null) HttpContext.Current.Items["ErrorLogged"] = true;
        }
    }
}
