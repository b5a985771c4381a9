using System.Web.Mvc;

namespace QuareRio
{
    /// <summary>
    /// Registers no MVC global filters; API exception logging is added in Application_Start
    /// instead.
    /// </summary>
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
        }
    }
}
