using GenericTrackingSystem.App_Start;
using System.Net.Http.Headers;
using System.Reflection;
using System.Web.Http;
using Newtonsoft.Json;

namespace QuareRio
{
    public static class WebApiConfig
    {
        /// <summary>
        /// Swaps the Web API route handler for SessionHttpControllerRouteHandler, then sets up
        /// attribute routes and formatters.
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            // Plug the SessionHttpControllerRouteHandler in place of the
            // default. Reflection because the field is private.
            var routeHandlerField = typeof(System.Web.Http.WebHost.HttpControllerRouteHandler).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic);
            // If the private field is not found, the null-conditional skips the swap silently and
            // the default handler stays in place.
            routeHandlerField?.SetValue(null, new System.Lazy<System.Web.Http.WebHost.HttpControllerRouteHandler>(() => new SessionHttpControllerRouteHandler()));
            // Use Newtonsoft.Json for better compatibility with existing code
            config.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;

            // Attribute routing.
            config.MapHttpAttributeRoutes();

            // Lets the XML formatter claim multipart/form-data requests so they are not rejected
            // as an unsupported media type.
            config.Formatters.XmlFormatter.SupportedMediaTypes.Add(new MediaTypeHeaderValue("multipart/form-data"));

            // Still configure JSON settings
            config.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
        }
    }
}
