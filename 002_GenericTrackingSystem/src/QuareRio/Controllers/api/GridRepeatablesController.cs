/*
 * Web API endpoints for grid repeatables, each forwarding to the injected IGridRepeatableService
 * and returning its result. Reading stored values, loading base info and deleting a single value
 * use GeneralAccessControl("", false). The admin view model, editing, saving, title checks and
 * deleting a whole grid repeatable require "System Admin". The save actions take the caller's
 * people id from ApiBaseController and pass it to the service.
 */
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    public class GridRepeatablesController : ApiBaseController
    {
        private readonly IGridRepeatableService _gridService;
        public GridRepeatablesController(IGridRepeatableService gridService, IPeopleService peopleService) : base(peopleService)
        {
            _gridService = gridService;
        }

        [Route("api/GridRepeatables/GetGridRepeatablePropValue")]
        [HttpGet]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetGridRepeatablePropValue(int propId, int appId, int gridRepeatbleContainerPropId)
        {
            // ToList runs the service query before the response is built, so the complete list is
            // serialized.
            var gridRepeatablePropValues = _gridService.GetGridRepeatablePropValue(propId, appId, gridRepeatbleContainerPropId).ToList();
            return Ok(gridRepeatablePropValues);
        }

        [Route("api/GridRepeatables/GetGridRepeatableAdminViewModel")]
        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetGridRepeatableAdminViewModel()
        {
            var gridRepeatableAdminViewModel = _gridService.GetGridRepeatableAdminViewModel();
            return Ok(gridRepeatableAdminViewModel);
        }

        /// <summary>
        /// This action has no verb attribute, so Web API matches it to GET by its Get prefix.
        /// </summary>
        [Route("api/GridRepeatables/GetGridRepeatableBaseInfo")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetGridRepeatableBaseInfo(int id)
        {
            var gridRepeatable = _gridService.GetById(id);
            return Ok(gridRepeatable);
        }

        [Route("api/GridRepeatables/GetEditGridRepeatableViewModel")]
        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetEditGridRepeatableViewModel(int gridRepeatableId)
        {
            var editGridRepeatableViewModel = _gridService.GetEditGridRepeatableViewModel(gridRepeatableId);
            return Ok(editGridRepeatableViewModel);
        }

        [Route("api/GridRepeatables/SaveGridRepeatable")]
        [HttpPost]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveGridRepeatable(GridRepeatableDTO gridRepeatable)
        {
            // Reading Value requires GetLoggedInPeopleId to return an id; with no logged-in person
            // it throws InvalidOperationException.
            int peopleId = GetLoggedInPeopleId().Value;
            // Returns the id the service reports for the saved grid repeatable.
            var gridRepeatableId = _gridService.SaveGridRepeatable(gridRepeatable, peopleId);
            return Ok(gridRepeatableId);
        }

        [Route("api/GridRepeatables/SaveGridRepeatableProps")]
        [HttpPost]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveGridRepeatableProps(GridRepeatableDTO gridRepeatable)
        {
            int peopleId = GetLoggedInPeopleId().Value;
            // Uses the same people-id handling as SaveGridRepeatable, but returns nothing to the
            // caller.
            _gridService.SaveGridRepeatableProps(gridRepeatable, peopleId);
            return Ok();
        }

        [Route("api/GridRepeatables/GridRepeatableTitleExists")]
        [HttpGet]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GridRepeatableTitleExists(string title, int gridRepeatableId)
        {
            // Both the title and gridRepeatableId go to the service, and its answer is returned as
            // is.
            var titleExists = _gridService.GridRepeatableTitleExists(title, gridRepeatableId);
            return Ok(titleExists);
        }

        [Route("api/GridRepeatables/DeleteGridRepeatable")]
        [HttpDelete]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteGridRepeatable(int gridRepeatableId)
        {
            _gridService.DeleteGridRepeatable(gridRepeatableId);
            return Ok();
        }

        [Route("api/GridRepeatables/DeleteGridRepeatableValue")]
        [HttpDelete]
        [GeneralAccessControl("", false)]
        public IHttpActionResult DeleteGridRepeatableValue(GridRepeatableValueDTO gridRepeatableValueDTO)
        {
            // The DTO is a complex type, so Web API binds it from the request body even on DELETE;
            // the service's result is returned as is.
            var success = _gridService.DeleteGridRepeatableValue(gridRepeatableValueDTO);
            return Ok(success);
        }
    }
}
