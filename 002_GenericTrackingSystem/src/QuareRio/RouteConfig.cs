/*
 * Registers the MVC routes: .axd handler requests are ignored, and all others map to
 * controller/action/id. For example, / opens Dashboard/Index, and /Foo/Bar/5 calls Bar on Foo with
 * id 5.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace QuareRio
{
    public static class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // MVC routes
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Dashboard", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
