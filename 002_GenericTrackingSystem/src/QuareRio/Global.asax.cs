/*
 * Handles the application life-cycle events: start-up wiring, last-resort error logging, an HTTPS
 * redirect on each request and no-cache headers on each response. Application_Start runs once and
 * wires everything in a set order, then configures NLog so that Error and higher go to the Error
 * table, with a daily file as fallback. Application_Error skips requests flagged as already logged
 * and silently clears 404s for .map and .ico files. The per-request handlers share no state with
 * the start-up code.
 */
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using NLog.Web;
using System;
using System.Configuration;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;

namespace QuareRio
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        /// <summary>
        /// Start-up order: the database (created from the schema when new), the container, areas,
        /// Web API, MVC filters, routes, bundles, then logging, so the cache warm-up below can
        /// already log its failures.
        /// </summary>
        protected void Application_Start()
        {
            QuareRio.Repository.Domain.TrackingSystemDatabase.EnsureCreated();
            GenericTrackingSystem.App_Start.StructuremapMvc.Start();
            AreaRegistration.RegisterAllAreas();
            // Configure invokes WebApiConfig.Register and then finalizes the Web API
            // configuration.
            GlobalConfiguration.Configure(QuareRio.WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);

            BundleConfig.RegisterBundles(BundleTable.Bundles);

            ConfigureErrorLogging();

            // This exception filter applies to Web API controllers only; MVC global filters come
            // from FilterConfig.
            GlobalConfiguration.Configuration.Filters.Add(
              new LogExceptionFilterAttribute()
           );

            // Warm up Tier 1 lookup caches on startup
            try
            {
                // The service comes from StructureMap's static container, which
                // StructuremapMvc.Start set up. Any failure in resolving the service or warming it
                // is caught and logged, so the application still starts.
                var lookupCache = StructureMap.ObjectFactory.GetInstance<GenericTrackingSystem.Services.ILookupCacheService>();
                lookupCache.WarmUpTier1();
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetCurrentClassLogger();
                logger.Error(ex, "Failed to warm up lookup caches during Application_Start.");
            }
        }

        /// <summary>
        /// A missing TrackingSystem connection string makes the indexer return null, so reading
        /// ConnectionString throws here. IsClientError is always written as 0. The Username through
        /// ActionName columns are filled only when a logging call attaches event properties with
        /// those names; otherwise NLog renders them empty. In the fallback group, a failed database
        /// write goes to the file instead, and ReturnToFirstOnSuccess sends the next event to the
        /// database first again.
        /// </summary>
        private void ConfigureErrorLogging()
        {
            // Database target for structured logging
            var dbTarget = new DatabaseTarget("dbTarget")
            {
                ConnectionString = ConfigurationManager.ConnectionStrings["TrackingSystem"].ConnectionString,
                CommandText = @"INSERT INTO [Error] (
                    Level, Message, StackTrace, Exception, Logger, CreatedDateTime, IsClientError,
                    Username, HttpMethod, RequestUrl, Parameters,
                    MachineName, UserAgent, IPAddress, ControllerName, ActionName
                  ) VALUES (
                    @Level, @Message, @StackTrace, @Exception, @Logger, @CreatedDateTime, 0,
                    @Username, @HttpMethod, @RequestUrl, @Parameters,
                    @MachineName, @UserAgent, @IPAddress, @ControllerName, @ActionName
                  )",
                Parameters =
                {
                    new DatabaseParameterInfo("@Level", "${level}"),
                    new DatabaseParameterInfo("@Message", "${message}"),
                    new DatabaseParameterInfo("@StackTrace", "${exception:format=StackTrace}"),
                    new DatabaseParameterInfo("@Exception", "${exception:format=ToString}"),
                    new DatabaseParameterInfo("@Logger", "${logger}"),
                    new DatabaseParameterInfo("@CreatedDateTime", "${date:universalTime=true}"),
                    new DatabaseParameterInfo("@Username", "${event-properties:item=Username}"),
                    new DatabaseParameterInfo("@HttpMethod", "${event-properties:item=HttpMethod}"),
                    new DatabaseParameterInfo("@RequestUrl", "${event-properties:item=RequestUrl}"),
                    new DatabaseParameterInfo("@Parameters", "${event-properties:item=Parameters}"),
                    new DatabaseParameterInfo("@MachineName", "${event-properties:item=MachineName}"),
                    new DatabaseParameterInfo("@UserAgent", "${event-properties:item=UserAgent}"),
                    new DatabaseParameterInfo("@IPAddress", "${event-properties:item=IPAddress}"),
                    new DatabaseParameterInfo("@ControllerName", "${event-properties:item=ControllerName}"),
                    new DatabaseParameterInfo("@ActionName", "${event-properties:item=ActionName}")
                }
            };

            // File target as fallback
            var fileTarget = new FileTarget("logfile")
            {
                FileName = "Logs/${shortdate}_log.txt",
                Layout = "${longdate} ${level} ${logger} ${message} ${exception:format=ToString}"
            };

            // Fallback to file if database fails
            var fallbackTarget = new FallbackGroupTarget
            {
                ReturnToFirstOnSuccess = true,
                Targets = { dbTarget, fileTarget }
            };

            // Programmatic configuration
            LogManager.Setup().RegisterNLogWeb().LoadConfiguration(builder =>
            {
                // The * pattern matches every logger name, and FilterMinLevel drops Trace, Debug,
                // Info and Warn, so those calls write nothing through this configuration.
                builder.ForLogger("*").FilterMinLevel(LogLevel.Error).WriteTo(fallbackTarget);
            });
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            // The as bool? cast makes a missing or non-bool item count as not logged, so only an
            // explicit true skips the handler.
            if (HttpContext.Current?.Items["ErrorLogged"] as bool? == true)
                return;

            var ex = Server.GetLastError();

            // Static-file 404s (source maps, favicons, etc.) are benign and fire from browser
            // DevTools / PWA service workers. Clear them silently so they don't show up as
            // "Unhandled application error (last resort)" in the Error table.
            var pathExt = Request.CurrentExecutionFilePathExtension?.ToLower();
            // Both conditions must hold: an HttpException with code 404 and a lowercased extension
            // of .map or .ico, for example /favicon.ico. A 404 for a .js file, or a 500 for a .map
            // file, falls through and is logged.
            if ((ex as System.Web.HttpException)?.GetHttpCode() == 404 &&
                (pathExt == ".map" || pathExt == ".ico"))
            {
                // ClearError stops ASP.NET from producing its error response for this request.
                Server.ClearError();
                return;
            }

            // Last-resort logger — controllers/API layer normally catch first.
            var logger = new GenericTrackingSystem.Utilities.AppLogger();
            // The error is not cleared after logging, so ASP.NET still returns its normal error
            // response.
            logger.LogError(ex, "Unhandled application error (last resort)");
        }

      

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            // Local requests and requests already on TLS pass through unchanged.
            if (!Request.IsLocal && !Request.IsSecureConnection)
            {
                string redirect = string.Format("https{0}", Request.Url.AbsoluteUri.Substring(4));
                Response.Redirect(redirect);
            }
        }

        /// <summary>
        /// Runs just before the headers go out on each response handled by the pipeline, so each
        /// such response is marked non-cacheable.
        /// </summary>
        protected void Application_PreSendRequestHeaders(object sender, EventArgs e)
        {
            // Disable Caching
            Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            Response.Cache.AppendCacheExtension("no-store, must-revalidate");
            Response.AppendHeader("Pragma", "no-cache");
            Response.AppendHeader("Expires", "0");
        }
    }
}
