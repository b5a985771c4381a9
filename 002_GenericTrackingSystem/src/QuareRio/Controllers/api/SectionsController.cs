/*
 * Exposes HTTP endpoints for managing sections and their property formats by passing each request
 * to ISectionService. Most actions resolve the logged-in person through the base controller first
 * and hand that person, or their id, to the service. Nearly every route is limited to "System
 * Admin" by GeneralAccessControl. GetProgramSections and GetSectionProps use an empty role with
 * false, so they carry different access settings from the admin actions.
 */
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model.Response;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System.Linq;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    public class SectionsController : ApiBaseController
    {
        private readonly IGSXProgramService _programService;
        private readonly ISectionService _sectionService;

        /// <summary>
        /// Services arrive through the constructor, and the people service goes to the base class,
        /// which uses it to resolve the logged-in user in the actions below.
        /// </summary>
        public SectionsController(IGSXProgramService programService, ISectionService sectionService, IPeopleService peopleService)
            : base(peopleService)
        {
            _programService = programService;
            _sectionService = sectionService;
        }

        [HttpGet]
        [Route("api/Sections/GetSectionAdminViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetSectionAdminViewModel()
        {
            // The whole logged-in person is passed rather than just an id, so the service can
            // shape the view model for that caller.
            var loggedInPeople = GetLoggedInPeople();
            var viewModel = _sectionService.GetSectionAdminViewModel(loggedInPeople);
            return Ok(viewModel);
        }

        [HttpPost]
        [Route("api/Sections/SaveSection")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveSection([FromBody] GenericTrackingSystem.Repository.Model.SectionDTO section)
        {
            // GetLoggedInPeopleId returns a nullable id, and .Value throws
            // InvalidOperationException when there is no id, so the save is never attempted
            // without a known person.
            var peopleId = GetLoggedInPeopleId().Value;
            _sectionService.SaveSection(section, peopleId);
            return Ok();
        }

        [HttpDelete]
        [Route("api/Sections/DeleteSection")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteSection(int sectionId)
        {
            var loggedInPeople = GetLoggedInPeople();
            _sectionService.DeleteSection(sectionId, loggedInPeople);
            return Ok();
        }

        [HttpPost]
        [Route("api/Sections/CloneSection")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult CloneSection(int fromSectionId, int toSectionId)
        {
            var loggedInPeople = GetLoggedInPeople();
            _sectionService.CloneSection(fromSectionId, toSectionId, loggedInPeople);
            return Ok();
        }

        [HttpGet]
        [Route("api/Sections/GetSectionPropConfigViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetSectionPropConfigViewModel(int sectionId)
        {
            var viewModel = _sectionService.GetSectionPropConfigViewModel(sectionId);
            return Ok(viewModel);
        }

        [HttpGet]
        [Route("api/Sections/GetEditPropFormatViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetEditPropFormatViewModel(int sectionId, int? propFormatId, int? elementTypeId)
        {
            var ret = _sectionService.GetEditPropFormatViewModel(sectionId, propFormatId, elementTypeId);
            return Ok(ret);
        }

        [HttpPost]
        [Route("api/Sections/SavePropFormat")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SavePropFormat(GenericTrackingSystem.Repository.Model.SavePropConfigDTO savePropConfig)
        {
            // The complex DTO binds from the body by default, and the result of the service call
            // is returned to the client, unlike SaveSection, which returns an empty Ok.
            var peopleId = GetLoggedInPeopleId().Value;
            var ret = _sectionService.SavePropFormat(savePropConfig, peopleId);
            return Ok(ret);
        }

        [HttpDelete]
        [Route("api/Sections/DeletePropFormat")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeletePropFormat(int propFormatId)
        {
            // Only the id is passed, so no logged-in person is resolved or handed to the service
            // for this delete.
            _sectionService.DeletePropFormat(propFormatId);
            return Ok();
        }

        [HttpPost]
        [Route("api/Sections/FixSectionInColumnConfigurations")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult FixSectionInColumnConfigurations()
        {
            // The service's result is returned as the response body, so the caller sees what it
            // reports.
            var issues = _sectionService.FixSectionInColumnConfigurations();
            return Ok(issues);
        }

        [HttpGet]
        [Route("api/Sections/GetProgramSections")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetProgramSections(int ProgramId)
        {
            // ToList runs the filtered, DisplayOrder-sorted query before the projection below, so
            // the mapping happens in memory. A program with no sections yields an empty list
            // rather than an error.
            var sectionsList = _sectionService.GetAllAsQueryable().Where(s => s.ZENDALIXProgramId == ProgramId).OrderBy(s => s.DisplayOrder).ToList();
            // Only five fields are copied into fresh SectionDTOs, so any other data on the loaded
            // sections is left out of the response.
            var returnSectionList = sectionsList.Select(s => new
                                                    GenericTrackingSystem.Repository.Model.SectionDTO
                                                    {
                                                        SectionId = s.SectionId,
                                                        ShortName = s.ShortName,
                                                        Description = s.Description,
                                                        ZENDALIXProgramId = s.ZENDALIXProgramId,
                                                        DisplayOrder = s.DisplayOrder
                                                    }).ToList();
            return Ok(returnSectionList);
        }

        [HttpGet]
        [Route("api/Sections/GetSectionProps")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetSectionProps(int sectionId)
        {
            var ret = _sectionService.GetSectionProps(sectionId);
            return Ok(ret);
        }

        #region Property Format Rows

        [HttpPost]
        [Route("api/Sections/InsertPropFormatRow")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult InsertPropFormatRow(GenericTrackingSystem.Repository.Model.InsertPropFormatRowDTO insertPropFormatRow)
        {
            // The row insert, move and delete actions below follow one pattern: they resolve the
            // logged-in person, pass the body DTO and that person to the service, and return an
            // empty Ok.
            var loggedInPeople = GetLoggedInPeople();
            _sectionService.InsertPropFormatRow(insertPropFormatRow, loggedInPeople);
            return Ok();
        }

        [HttpPost]
        [Route("api/Sections/MovePropFormatRow")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult MovePropFormatRow(GenericTrackingSystem.Repository.Model.MovePropFormatRowDTO movePropFormatRow)
        {
            var loggedInPeople = GetLoggedInPeople();
            _sectionService.MovePropFormatRow(movePropFormatRow, loggedInPeople);
            return Ok();
        }

        [HttpPost]
        [Route("api/Sections/DeletePropFormatRow")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeletePropFormatRow(GenericTrackingSystem.Repository.Model.DeletePropFormatRowDTO deletePropFormatRow)
        {
            var loggedInPeople = GetLoggedInPeople();
            _sectionService.DeletePropFormatRow(deletePropFormatRow, loggedInPeople);
            return Ok();
        }

        #endregion
    }
}
