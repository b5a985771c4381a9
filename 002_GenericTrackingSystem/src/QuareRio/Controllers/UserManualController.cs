/*
 * Renders the user manual view with the project name, initials and description from resources; the
 * injected people service is passed straight to MvcBaseController.
 */
using GenericTrackingSystem.Controllers;
using GenericTrackingSystem.Properties;
using GenericTrackingSystem.Services;
using System.Web.Mvc;

namespace QuareRio.Controllers
{
    public class UserManualController : MvcBaseController
    {

        public UserManualController(IPeopleService peopleService) : base(peopleService)
        {
        }

        // GET: UserManual
        [HttpGet]
        public ActionResult Index()
        {
           
            ViewBag.ProjectName = Resources.ProjectName;
            ViewBag.ProjectInitials = Resources.ProjectInitials;
            ViewBag.ProjectDescription = Resources.ProjectDescription;

            return View();
        }
    }
}
