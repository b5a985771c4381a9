/*
 * Serves the runtime datagrid endpoints: paging, grid config, distinct column values, cell, row
 * and batch saves, row creation and row deletion, all delegated to IDatagridService. Each save and
 * create action overwrites the DTO's PeopleId with the logged-in id, or 0 when none resolves, so a
 * client-supplied value is never passed on. Service results are mapped to HTTP statuses: 404, 409
 * with the result as body, 500, or 422 for a failed row creation. GetGridConfig is the only action
 * that works out the caller's privilege. It does so from the program id in the request access
 * cookies, the person-program links and system-admin status before fetching the config.
 */
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Datagrid;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Linq;

namespace QuareRio.Controllers.api
{
    public class DatagridController : ApiBaseController
    {
        private readonly IDatagridService _datagridService;
        /// <summary>
        /// Kept here as well as in the base class because GetGridConfig and _ResolvePrivilege query
        /// privileges and admin status directly.
        /// </summary>
        private readonly IPeopleService _peopleService;
        private readonly ISecurityService _securityService;

        public DatagridController(IDatagridService datagridService, IPeopleService peopleService, ISecurityService securityService)
            : base(peopleService)
        {
            _datagridService = datagridService;
            _peopleService = peopleService;
            _securityService = securityService;
        }

        [HttpPost]
        [Route("api/Datagrid/GetPage")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetPage(DataTablesRequestDTO request)
        {
            if (request == null) return BadRequest("Request body required.");

            var result = _datagridService.GetPagedValues(request);
            return Ok(result);
        }

        [HttpGet]
        [Route("api/Datagrid/GetGridConfig")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetGridConfig(int gridRepeatableId, int sectionId = 0)
        {
            // Unlike the other actions this one answers 401 when no person is logged in, since the
            // config depends on the caller's privilege and profile.
            var people = GetLoggedInPeople();
            if (people == null) return Unauthorized();

            // The program id comes from the request access cookies; a value of 0 or less makes
            // _ResolvePrivilege grant the SystemAdmin privilege.
            RequestAccessCookiesDTO rac = GetRequestAccessCookies();
            int programId = rac.ZENDALIXProgramId;
            int privilegeId = _ResolvePrivilege(people, programId);
            bool isSystemAdmin = _peopleService.IsUserSystemAdmin(people);
            int personProfileId = people.PersonProfileId;

            var config = _datagridService.GetGridConfig(gridRepeatableId, privilegeId, isSystemAdmin, sectionId, personProfileId);
            // A null config from the service is reported as 404 rather than an empty 200.
            if (config == null) return NotFound();

            return Ok(config);
        }

        [HttpGet]
        [Route("api/Datagrid/GetDistinctColumnValues")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetDistinctColumnValues(int containerPropertyId, int applicationId, string fieldKey)
        {
            // Only fieldKey is checked; the two ids are forwarded as given.
            if (string.IsNullOrWhiteSpace(fieldKey)) return BadRequest("fieldKey required.");

            List<string> values = _datagridService.GetDistinctColumnValues(containerPropertyId, applicationId, fieldKey);
            return Ok(values);
        }

        [HttpPost]
        [Route("api/Datagrid/SaveCell")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult SaveCell(CellSaveDTO dto)
        {
            if (dto == null) return BadRequest("Payload required.");

            int peopleId = GetLoggedInPeopleId() ?? 0;
            // Overwrites any PeopleId sent by the client, so the service always sees the
            // server-side identity.
            dto.PeopleId = peopleId;

            var result = _datagridService.UpsertCellValue(dto);
            // Statuses are checked in order; any status other than NotFound, Conflict or Failed
            // falls through to 200. A failure is wrapped in a new Exception with the service's
            // message for the 500 response.
            if (result.Status == CellSaveStatus.NotFound) return NotFound();
            if (result.Status == CellSaveStatus.Conflict) return Content(HttpStatusCode.Conflict, result);
            if (result.Status == CellSaveStatus.Failed) return InternalServerError(new Exception(result.ErrorMessage));
            return Ok(result);
        }

        [HttpPost]
        [Route("api/Datagrid/SaveRow")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult SaveRow(RowSaveDTO dto)
        {
            if (dto == null) return BadRequest("Payload required.");

            int peopleId = GetLoggedInPeopleId() ?? 0;
            dto.PeopleId = peopleId;

            var result = _datagridService.UpsertRowValues(dto);
            // Any conflict turns the whole response into 409 with the full result as body;
            // otherwise the result returns with 200.
            if (result.HasConflicts) return Content(HttpStatusCode.Conflict, result);
            return Ok(result);
        }

        [HttpPost]
        [Route("api/Datagrid/SaveBatch")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult SaveBatch(BatchSaveDTO dto)
        {
            if (dto == null) return BadRequest("Payload required.");

            int peopleId = GetLoggedInPeopleId() ?? 0;
            dto.PeopleId = peopleId;

            var result = _datagridService.BulkUpsertValues(dto);
            if (result.HasConflicts) return Content(HttpStatusCode.Conflict, result);
            return Ok(result);
        }

        [HttpPost]
        [Route("api/Datagrid/CreateRow")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult CreateRow(CreateRowDTO dto)
        {
            if (dto == null) return BadRequest("Payload required.");

            int peopleId = GetLoggedInPeopleId() ?? 0;
            dto.PeopleId = peopleId;

            var result = _datagridService.CreateRow(dto);
            // A failed creation answers 422 with the result as body so the client can read the
            // outcome.
            if (!result.Success) return Content((HttpStatusCode)422, result);
            return Ok(result);
        }

        [HttpDelete]
        [Route("api/Datagrid/DeleteRows")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult DeleteRows(int containerPropertyId, int applicationId, string rows)
        {
            // rows is a comma-separated list, e.g. "3, 5,x,7" becomes [3, 5, 7]: tokens are
            // trimmed, non-integers dropped silently and duplicates kept.
            if (string.IsNullOrWhiteSpace(rows)) return BadRequest("rows parameter required.");

            var rowNumbers = new List<int>();
            foreach (var r in rows.Split(','))
            {
                if (int.TryParse(r.Trim(), out int rn)) rowNumbers.Add(rn);
            }

            // Reached when every token fails to parse, e.g. "a,b", so the service is never called
            // with an empty list.
            if (rowNumbers.Count == 0) return BadRequest("No valid row numbers in rows parameter.");

            _datagridService.DeleteRows(containerPropertyId, applicationId, rowNumbers);
            return Ok();
        }

        // ---------------------------------------------------------------
        // Private helpers
        // ---------------------------------------------------------------

        private int _ResolvePrivilege(GenericTrackingSystem.Repository.Model.PeopleDTO people, int programId)
        {
            // A missing or non-positive program id yields SystemAdmin privilege without any
            // lookup.
            if (programId <= 0) return (int)Constants.PrivilegeEnum.SystemAdmin;
            // Takes the first person-program link matching both the caller's profile and the
            // program.
            var pp = _peopleService.GetAllPersonProgramsAsQueryable(true).FirstOrDefault(p => p.PersonProfileId == people.PersonProfileId && p.ZENDALIXProgramId == programId);
            // With no matching link the caller gets ReadOnly; e.g. programId 12 with no link for
            // this profile resolves to ReadOnly.
            return pp?.PersonProgramPrivilegeId ?? (int)Constants.PrivilegeEnum.ReadOnly;
        }
    }
}
