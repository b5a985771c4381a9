/*
 * Serves the admin landing page and a user manual page, both marked with
 * GeneralAccessControl("System Admin", true); only the manual passes data to its view.
 */
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace GenericTrackingSystem.Controllers
{
    public class AdminController : MvcBaseController
    {
        public AdminController( IPeopleService peopleService) : base(peopleService)
        {
        }

        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public ActionResult Index()
        {
            return View();
        }

        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public ActionResult UserManual()
        {
            // The view reads these three ViewBag values, taken from project resources, to show the
            // project's name, initials and description.
            ViewBag.ProjectName= Properties.Resources.ProjectName;
            ViewBag.ProjectInitials= Properties.Resources.ProjectInitials;
            ViewBag.ProjectDescription = Properties.Resources.ProjectDescription;
            return View();
        }
    }
}
