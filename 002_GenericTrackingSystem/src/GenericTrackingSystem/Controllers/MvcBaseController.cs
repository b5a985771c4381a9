using System.Web.Mvc;
using GenericTrackingSystem.Services;

namespace GenericTrackingSystem.Controllers
{
    /// <summary>
    /// Base of the MVC controllers, which get the people service like the Web API controllers.
    /// </summary>
    public abstract class MvcBaseController : Controller
    {
        protected readonly IPeopleService PeopleService;

        protected MvcBaseController(IPeopleService peopleService)
        {
            PeopleService = peopleService;
        }
    }
}
