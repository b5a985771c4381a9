using System.Web;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Defines a service that performs HTTP redirection.
    /// </summary>
    public interface IHttpRedirector
    {
        /// <summary>
        /// Redirects the current request to the specified URL.
        /// </summary>
        /// <param name="url">The destination URL.</param>
        void Redirect(string url);
    }
}
