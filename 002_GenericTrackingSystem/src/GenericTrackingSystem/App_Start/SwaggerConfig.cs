/*
 * Lets Web API requests use ASP.NET session state: the route handler returns a controller handler
 * that also carries the IRequiresSessionState marker, which tells ASP.NET to load session for that
 * request.
 */
using GenericTrackingSystem.DependencyResolution;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace GenericTrackingSystem.App_Start
{
    public class SessionControllerHandler : System.Web.Http.WebHost.HttpControllerHandler, System.Web.SessionState.IRequiresSessionState
    {
        public SessionControllerHandler(RouteData routeData) : base(routeData) { }
    }

    public class SessionHttpControllerRouteHandler : System.Web.Http.WebHost.HttpControllerRouteHandler
    {
        protected override System.Web.IHttpHandler GetHttpHandler(System.Web.Routing.RequestContext requestContext)
        {
            return new SessionControllerHandler(requestContext.RouteData);
        }
    }
}
