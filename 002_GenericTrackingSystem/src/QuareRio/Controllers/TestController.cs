/*
 * Renders the Test view with the project name, initials and description from resources, plus
 * placeholder application values: an empty name and ids of -1.
 */
using GenericTrackingSystem.Properties;
using System.Web.Mvc;


namespace QuareRio.Controllers
{
    public class TestController : Controller
    {
        // GET: Test
        [HttpGet]
        public ActionResult Index()
        {

            ViewBag.ApplicationName = string.Empty;
            // The -1 ids are placeholders for the view, since no program or application is chosen
            // here.
            ViewBag.ProgramId = -1;
            ViewBag.ApplicationId = -1;

            ViewBag.ProjectName = Resources.ProjectName;
            ViewBag.ProjectInitials = Resources.ProjectInitials;
            ViewBag.ProjectDescription = Resources.ProjectDescription;

            return View();
        }
    }
}
