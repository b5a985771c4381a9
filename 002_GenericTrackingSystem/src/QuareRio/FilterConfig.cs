using System.Web.Mvc;

namespace QuareRio
{
    /// <summary>
    /// Registers the MVC global filters: only the view-name casing; API exception logging is added
    /// in Application_Start instead.
    /// </summary>
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new GenericTrackingSystem.Utilities.CanonicalCasingFilter());
        }
    }
}
