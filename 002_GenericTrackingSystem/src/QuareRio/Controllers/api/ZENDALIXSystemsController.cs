/*
 * Serves the administration screens for ZENDALIX systems by resolving the caller through
 * ApiBaseController helpers and passing the work to ISystemService. All three actions carry the
 * "System Admin" access attribute.
 */
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    //Controller for Governace ZENDALIX system related pages
    public class ZENDALIXSystemsController : ApiBaseController
    {
        private readonly ISystemService _systemService;

        public ZENDALIXSystemsController(ISystemService systemService, IPeopleService peopleService) : base(peopleService)
        {
            _systemService = systemService;
        }

        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        [Route("api/ZENDALIXSystems/GetZENDALIXSystemAdminViewModel")]
        public IHttpActionResult GetZENDALIXSystemAdminViewModel()
        {
            var loggedInPeopleGuid = GetLoggedInUserGuid();
            return Ok(_systemService.GetZENDALIXSystemAdminViewModel(loggedInPeopleGuid.Value));
        }

        [HttpPost]
        [GeneralAccessControl("System Admin", true)]
        [Route("api/ZENDALIXSystems/SaveSystem")]
        public IHttpActionResult SaveSystem([FromBody]ZENDALIXSystemDTO system)
        {
            // Saving identifies the caller by numeric people id, while the view model and hard
            // delete use the caller's GUID.
            var loggedInPeoplelId = GetLoggedInPeopleId();
            _systemService.SaveSystem(system, loggedInPeoplelId.Value);
            return Ok();
        }

        [HttpDelete]
        [GeneralAccessControl("System Admin", true)]
        [Route("api/ZENDALIXSystems/DeleteSystem")]
        public IHttpActionResult DeleteSystem([FromUri] int systemId, [FromUri] bool isHardDelete = false)
        {
            // Only a hard delete resolves the caller's GUID, so a soft delete never reads .Value
            // and the service gets just the system id.
            if (isHardDelete)
            {
                var loggedInPeopleGuid = GetLoggedInUserGuid();
                _systemService.HardDeleteSystem(systemId, loggedInPeopleGuid.Value);
            }
            else
            {
                _systemService.DeleteSystem(systemId);
            }

            return Ok();
        }
    }
}
