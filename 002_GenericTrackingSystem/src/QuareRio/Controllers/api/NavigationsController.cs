/*
 * Serves the navigation admin endpoints, and every action is marked GeneralAccessControl("System
 * Admin", true) and hands its work to the navigation service. The two reads return the service's
 * result directly. Save and delete first resolve the logged-in person through the base controller
 * and apply the change under that person's PeopleId. They then answer with a freshly built admin
 * view model, so the client can redraw its list from a single response.
 */
using System.Net.Http;
using System.Web.Http;
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;

namespace QuareRio.Controllers.api
{
    public class NavigationsController : ApiBaseController
    {
        private readonly IGSXProgramService _programService;
        private readonly ISectionService _sectionService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// The people service goes to ApiBaseController, whose GetLoggedInPeople the admin actions
        /// call.
        /// </summary>
        public NavigationsController(IGSXProgramService programService, ISectionService sectionService, IPeopleService peopleService, INavigationService navigationService) : base(peopleService)
        {
            _programService = programService;
            _sectionService = sectionService;
            _navigationService = navigationService;
        }

        [HttpGet]
        [Route("api/Navigations/GetNavigationAdminViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetNavigationAdminViewModel()
        {
            PeopleDTO loggedInPerson = GetLoggedInPeople();
            // The service receives the whole person record, whereas the save and delete calls pass
            // only PeopleId.
            var nvmForAdminPage = _navigationService.GetNavigationAdminViewModel(loggedInPerson);

            return Ok(nvmForAdminPage);
        }

        [HttpGet]
        [Route("api/Navigations/GetNavigationById")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetNavigationById(int id)
        {
            // The service result, with the id bound from the query string, is wrapped in 200 OK as
            // it is.
            return Ok(_navigationService.GetNavigationById(id));
        }

        [HttpPost]
        [Route("api/Navigations/SaveNavigation")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveNavigation([FromBody]NavigationDTO navDto)
        {
            PeopleDTO loggedInPeople = GetLoggedInPeople();
            _navigationService.SaveNavigation(navDto, loggedInPeople.PeopleId);

            // This is built only after SaveNavigation returns, so the model is read after the
            // write; if the save throws, no view model is produced.
            NavigationAdminViewModel nvmForAdminPage = _navigationService.GetNavigationAdminViewModel(loggedInPeople);

            return Ok(nvmForAdminPage);
        }

        [HttpDelete]
        [Route("api/Navigations/DeleteNavigation")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteNavigation(int navigationId)
        {
            PeopleDTO loggedInPeople = GetLoggedInPeople();
            _navigationService.DeleteNavigation(navigationId, loggedInPeople.PeopleId);

            // As with save, the admin model is fetched after the delete, so the response reflects
            // the list after the deletion.
            NavigationAdminViewModel nvmForAdminPage = _navigationService.GetNavigationAdminViewModel(loggedInPeople);

            return Ok(nvmForAdminPage);
        }


    }
}
