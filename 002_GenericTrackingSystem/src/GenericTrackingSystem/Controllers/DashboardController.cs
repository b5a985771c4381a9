/*
 * Renders the dashboard view, passing the project's name, initials and description from the
 * resources through ViewBag.
 */
using GenericTrackingSystem.Services;
using System.Web.Mvc;

namespace GenericTrackingSystem.Controllers
{
    /// <summary>
    /// The landing page, the default route's target.
    /// </summary>
    public class DashboardController : MvcBaseController
    {
        public DashboardController(IPeopleService peopleService) : base(peopleService)
        {
        }

        [HttpGet]
        public ActionResult Index()
        {
            // The view reads these three ViewBag values.
            ViewBag.ProjectName = Properties.Resources.ProjectName;
            ViewBag.ProjectInitials = Properties.Resources.ProjectInitials;
            ViewBag.ProjectDescription = Properties.Resources.ProjectDescription;
            return View();
        }
    }
}
