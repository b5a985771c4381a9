/*
 * Web API endpoints for custom reports. They list the report programs, load report and
 * filter-group view models, save and delete filter groups and reports, and run report queries or
 * build exportable grid models. Each action resolves the caller only where needed, forwards to the
 * injected ICustomReportService, and returns its result in a 200 response. Reads pass the caller's
 * PersonProfileId, saves pass the whole person record from ApiBaseController, and the
 * delete-report, query and export actions pass no caller at all. Every action carries the same
 * GeneralAccessControl("", false) attribute.
 */
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Net.Http;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    public class CustomReportsController : ApiBaseController
    {

        private readonly ICustomReportService _customReportService;

        /// <summary>
        /// The people service is handed to ApiBaseController, which supplies GetLoggedInPeople.
        /// </summary>
        public CustomReportsController(ICustomReportService customReportService, IPeopleService peopleService) : base(peopleService)
        {
            _customReportService = customReportService;
        }

        [Route("api/CustomReports/GetReportPrograms")]
        [HttpGet]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetReportPrograms()
        {
			// The caller's profile id is the only input the service receives here.
			int personProfileId = GetLoggedInPeople().PersonProfileId;
			var reportPrograms = _customReportService.GetReportPrograms(personProfileId);
            return Ok(reportPrograms);
        }

        [Route("api/CustomReports/GetCustomReportsViewModel")]
        [HttpGet]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetCustomReportsViewModel(int programId)
        {
			int personProfileId = GetLoggedInPeople().PersonProfileId;
			// programId comes from the query string; both ids are forwarded unchanged.
			var customReportsViewModel = _customReportService.GetCustomReportsViewModel(programId, personProfileId);
            return Ok(customReportsViewModel);
        }

        [Route("api/CustomReports/GetReportViewModel")]
        [HttpGet]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetReportViewModel(int reportId, int programId)
        {
			int personProfileId = GetLoggedInPeople().PersonProfileId;
			var reportViewModel = _customReportService.GetReportViewModel(reportId, programId, personProfileId);
            return Ok(reportViewModel);
        }

        [Route("api/CustomReports/GetEditFilterGroupViewModel")]
        [HttpGet]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetEditFilterGroupViewModel(int filterGroupId, int programId)
        {
			int personProfileId = GetLoggedInPeople().PersonProfileId;
			var programFilterGroupViewModel = _customReportService.GetEditFilterGroupViewModel(filterGroupId, programId, personProfileId);
            return Ok(programFilterGroupViewModel);
        }

        [Route("api/CustomReports/SaveFilterGroup")]
        [HttpPost]
        [GeneralAccessControl("", false)]
        public IHttpActionResult SaveFilterGroup([FromBody] SaveFilterGroupDTO saveFilterGroup)
        {
            var person = GetLoggedInPeople();
            // The full person record is passed, not just the profile id, so the service has the
            // whole record when saving.
            var savedFilterGroup = _customReportService.SaveFilterGroup(saveFilterGroup, person);
            return Ok(savedFilterGroup);
        }

        [Route("api/CustomReports/DeleteFilterGroup")]
        [HttpPost]
        [GeneralAccessControl("", false)]
        public IHttpActionResult DeleteFilterGroup([FromBody] DeleteFilterGroupDTO deleteFilterGroup)
        {
            var person = GetLoggedInPeople();
            // Only the caller's profile id goes with the delete request.
            _customReportService.DeleteFilterGroup(deleteFilterGroup, person.PersonProfileId);
            return Ok();
        }

        [Route("api/CustomReports/SaveCustomReport")]
        [HttpPost]
        [GeneralAccessControl("", false)]
        public IHttpActionResult DeleteFilterGroup([FromBody] SaveCustomReportDTO saveCustomReport)
        {
            var person = GetLoggedInPeople();
            var savedReport = _customReportService.SaveCustomReport(saveCustomReport, person);
            return Ok(savedReport);
        }

        [Route("api/CustomReports/DeleteCustomReport")]
        [HttpDelete]
        [GeneralAccessControl("", false)]
        public IHttpActionResult DeleteCustomReport(int customReportId)
        {
            // No caller information is passed; the id goes to the service as is.
            _customReportService.DeleteCustomReport(customReportId);
            return Ok();
        }

        [Route("api/CustomReports/GetCustomReportQueryViewModel")]
        [HttpPost]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetCustomReportQueryViewModel([FromBody] GetCustomReportQueryDTO getCustomReportQuery)
        {
            var customReportViewModel = _customReportService.GetCustomReportQueryViewModel(getCustomReportQuery);
            return Ok(customReportViewModel);
        }

        [Route("api/CustomReports/GetExportableGridReportModel")]
        [HttpGet]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetExportableGridReportModel(int ProgramId, string FilterGroupString, string SelectedFieldsString, int CondensedBit, int ShowApplicationName, string ReportId, bool ShowWorkflow)
        {
            // All seven query-string values, including the string ReportId and the integer
            // CondensedBit and ShowApplicationName, are forwarded unchanged.
            GridReportModel gridReport = _customReportService.GetExportableGridReportModel(ProgramId, FilterGroupString, SelectedFieldsString, CondensedBit, ShowApplicationName, ReportId, ShowWorkflow);
            return Ok(gridReport);
        }
    }
}
