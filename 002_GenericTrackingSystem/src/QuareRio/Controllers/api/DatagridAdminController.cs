/*
 * Exposes the administrative HTTP endpoints for datagrids, each marked with
 * GeneralAccessControl("System Admin", true). Every action hands its work to the injected
 * IDatagridAdminService and wraps that service's answer in a 200 response. The POST actions reject
 * a missing body with 400 before doing anything else. They then stamp the caller's id from
 * GetLoggedInPeopleId onto the call. DeleteDatagrid alone translates a service exception into a
 * 400, and the controller keeps no state beyond the service reference.
 */
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Datagrid;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    public class DatagridAdminController : ApiBaseController
    {
        private readonly IDatagridAdminService _adminService;

        /// <summary>
        /// peopleService is only passed to the base class, which provides GetLoggedInPeopleId; this
        /// controller stores no reference to it.
        /// </summary>
        public DatagridAdminController(IDatagridAdminService adminService, IPeopleService peopleService)
            : base(peopleService)
        {
            _adminService = adminService;
        }

        [HttpGet]
        [Route("api/DatagridAdmin/GetDatagridAdminListViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetDatagridAdminListViewModel()
        {
            var result = _adminService.GetDatagridAdminListViewModel();
            return Ok(result);
        }

        [HttpGet]
        [Route("api/DatagridAdmin/GetDatagridEditViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetDatagridEditViewModel(int gridRepeatableId)
        {
            var result = _adminService.GetDatagridEditViewModel(gridRepeatableId);
            return Ok(result);
        }

        [HttpPost]
        [Route("api/DatagridAdmin/SaveDatagrid")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveDatagrid(DatagridAdminSaveDTO dto)
        {
            if (dto == null) return BadRequest("Payload required.");
            // When no logged-in id resolves, 0 is passed as the acting person id instead of
            // rejecting the request; SaveDatagridProps and SaveDatagridConfig use the same
            // fallback.
            int peopleId = GetLoggedInPeopleId() ?? 0;
            // The service's returned container repeatable id becomes the response body, so the
            // client learns the id of what was saved.
            int newContainerRepeatableId = _adminService.SaveDatagrid(dto, peopleId);
            return Ok(newContainerRepeatableId);
        }

        [HttpPost]
        [Route("api/DatagridAdmin/SaveDatagridProps")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveDatagridProps(DatagridAdminSaveDTO dto)
        {
            if (dto == null) return BadRequest("Payload required.");
            int peopleId = GetLoggedInPeopleId() ?? 0;
            // Unlike SaveDatagrid, nothing comes back from the service, so the response is an
            // empty 200.
            _adminService.SaveDatagridProps(dto, peopleId);
            return Ok();
        }

        [HttpDelete]
        [Route("api/DatagridAdmin/DeleteDatagrid")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteDatagrid(int gridRepeatableId)
        {
            try
            {
                _adminService.DeleteDatagrid(gridRepeatableId);
                return Ok();
            }
            catch (InvalidOperationException ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Route("api/DatagridAdmin/DatagridTitleExists")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DatagridTitleExists(string title, int gridRepeatableId)
        {
            // The grid id travels with the title to the service, and the bare boolean answer is
            // the whole response body.
            bool exists = _adminService.DatagridTitleExists(title, gridRepeatableId);
            return Ok(exists);
        }

        [HttpGet]
        [Route("api/DatagridAdmin/GetDatagridConfig")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetDatagridConfig(int gridRepeatableId)
        {
            var result = _adminService.GetDatagridConfig(gridRepeatableId);
            return Ok(result);
        }

        [HttpPost]
        [Route("api/DatagridAdmin/SaveDatagridConfig")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveDatagridConfig(DatagridConfigDTO dto)
        {
            if (dto == null) return BadRequest("Payload required.");
            int peopleId = GetLoggedInPeopleId() ?? 0;
            // Whatever object the service returns after saving the config is sent back unchanged.
            var result = _adminService.SaveDatagridConfig(dto, peopleId);
            return Ok(result);
        }
    }
}
