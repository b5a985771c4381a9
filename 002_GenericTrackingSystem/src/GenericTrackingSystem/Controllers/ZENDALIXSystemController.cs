/*
 * Serves the ZENDALIXSystem index page under GeneralAccessControl("System Admin", true), handing
 * the project name, initials and description from resources to the view through ViewBag.
 */
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace GenericTrackingSystem.Controllers
{
    public class ZENDALIXSystemController : MvcBaseController
    {
        /// <summary>
        /// The service is stored here as well as passed to the base constructor; no action in this
        /// class reads it.
        /// </summary>
        private readonly IPeopleService _peopleService;

        public ZENDALIXSystemController(IPeopleService peopleService) : base(peopleService)
        {
            _peopleService = peopleService;
        }

        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public ActionResult Index()
        {
            ViewBag.ProjectName= Properties.Resources.ProjectName;
            ViewBag.ProjectInitials= Properties.Resources.ProjectInitials;
            ViewBag.ProjectDescription = Properties.Resources.ProjectDescription;
            return View();
        }
    }
}
