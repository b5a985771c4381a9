/*
 * Returns the GridRepeatable view with no model or ViewBag data; access is set only by the
 * GeneralAccessControl("System Admin", true) attribute on the action.
 */
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace GenericTrackingSystem.Controllers
{
    public class GridRepeatableController : MvcBaseController
    {
        public GridRepeatableController( IPeopleService peopleService) : base(peopleService)
        {
        }

        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public ActionResult GridRepeatable()
        {
            return View();
        }
    }
}
