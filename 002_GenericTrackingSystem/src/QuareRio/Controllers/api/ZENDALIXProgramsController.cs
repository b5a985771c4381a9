/*
 * Serves the administration screens for ZENDALIX programs, plus the top navigation bar and a
 * general program list. Every action resolves the caller through ApiBaseController helpers and
 * hands the work to IProgramLogicService, so the controller holds no state of its own beyond the
 * injected services. The view model, save and delete routes carry a "System Admin" access
 * attribute, while the navigation and list routes use an empty role with false.
 */
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Services.BusinessLogic;
using GenericTrackingSystem.Utilities;
using System;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    //Controller for Governace ZENDALIX program related pages
    public class ZENDALIXProgramsController : ApiBaseController
    {
        private readonly IProgramLogicService _programLogicService;
        private readonly IPeopleService _peopleService;

        /// <summary>
        /// peopleService goes to the base class, which the GetLoggedIn helpers below rely on to
        /// identify the caller.
        /// </summary>
        public ZENDALIXProgramsController(IProgramLogicService programLogicService, IPeopleService peopleService) : base(peopleService)
        {
            _programLogicService = programLogicService;
            _peopleService = peopleService;
        }

        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        [Route("api/ZENDALIXPrograms/GetZENDALIXProgramAdminViewModel")]
        public IHttpActionResult GetZENDALIXProgramAdminViewModel()
        {
            var loggedInPeople = GetLoggedInPeople();
            return Ok(_programLogicService.GetZENDALIXProgramAdminViewModel(loggedInPeople));
        }

        [HttpPost]
        [GeneralAccessControl("System Admin", true)]
        [Route("api/ZENDALIXPrograms/SaveProgram")]
        public IHttpActionResult SaveProgram([FromBody]ZENDALIXProgramDTO program)
        {
            // Save passes the full logged-in people object, while delete passes only the caller's
            // GUID.
            var loggedInPeople = GetLoggedInPeople();
            _programLogicService.SaveProgram(loggedInPeople, program);
            return Ok();
        }

        [HttpDelete]
        [GeneralAccessControl("System Admin", true)]
        [Route("api/ZENDALIXPrograms/DeleteProgram")]
        public IHttpActionResult DeleteProgram([FromUri] int programId, [FromUri] bool isHardDelete = false)
        {
            // Reading .Value assumes a caller was resolved, and it throws if the GUID has no
            // value.
            var loggedInPeopleGuid = GetLoggedInUserGuid();
            _programLogicService.DeleteProgram(programId, loggedInPeopleGuid.Value, isHardDelete);
            return Ok();
        }

        //Function to get list of navigations to show in top nav bar.
        [HttpGet]
        [GeneralAccessControl("", false)]
        [Route("api/ZENDALIXPrograms/GetNavigation")]
        public IHttpActionResult GetNavigation(Guid userGuid)
        {
            // The menu is built for the signed-in caller, not the userGuid given in the query
            // string.
            return Ok(_programLogicService.GetNavigations(GetLoggedInUserGuid().Value));
        }

        [HttpGet]
        [GeneralAccessControl("", false)]
        [Route("api/ZENDALIXPrograms/GetZENDALIXPrograms")]
        public IHttpActionResult GetZENDALIXPrograms()
        {
            // The flag passed to GetAllPrograms is fixed at false and no caller identity is
            // passed, so every caller gets the same list.
            return Ok(_programLogicService.GetAllPrograms(false));
        }
    }
}
