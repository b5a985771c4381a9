/*
 * Returns the datagrid index view with no model or ViewBag data; its only rules are the
 * GeneralAccessControl("System Admin", true) attribute and the IPeopleService-based base class.
 */
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace GenericTrackingSystem.Controllers
{
    public class DatagridController : MvcBaseController
    {
        public DatagridController(IPeopleService peopleService) : base(peopleService)
        {
        }

        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public ActionResult Index()
        {
            return View();
        }
    }
}
