/*
 * Redirects the browser to the given URL through the current ASP.NET request's response.
 */
using System.Web;

namespace GenericTrackingSystem.Services
{
    public class HttpRedirector : IHttpRedirector
    {
        public void Redirect(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }
    }
}
