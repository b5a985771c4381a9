/*
 * Web API endpoints for document templates, template programs, template fields, email templates,
 * batch emails and their conditions. Each action hands its work to the template, batch email,
 * program or prop service. Where an author is needed, the logged-in person comes from the base
 * class. Most admin write actions return a freshly rebuilt admin view model, so the client can
 * refresh its screen from one response. Prop lookups drop a fixed set of element types through
 * GetExcludedElementType and sort what remains by ShortName.
 */
using QuareRio.Repository.Model;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Http;

namespace GenericTrackingSystem.Controllers.api
{
    public class TemplateController : ApiBaseController
    {
        private readonly IPeopleService _peopleService;
        private readonly ITemplateService _templateService;
        private readonly IGSXProgramService _programService;
        private readonly IBatchEmailService _batchEmailService;
        private readonly IPropService _propService;
        /// <summary>
        /// The container registered as Web API's resolver at startup supplies these services, and
        /// peopleService is also passed on to the base class.
        /// </summary>
        public TemplateController(IPeopleService peopleService, ITemplateService templateService, IGSXProgramService programService, IBatchEmailService batchEmailService, IPropService propService) : base(peopleService)
        {
            _peopleService = peopleService;
            _templateService = templateService;
            _programService = programService;
            _batchEmailService = batchEmailService;
            _propService = propService;
        }

        [HttpPost]
        [Route("api/Templates/CreateDocumentTemplate")]
        [GeneralAccessControl]
        public IHttpActionResult CreateDocumentTemplate([FromBody] TemplateDTO template)
        {            
            // The whole logged-in person object goes to the service here, while the admin actions
            // below pass only its PeopleId.
            var logginPeople = GetLoggedInPeople();
            var result = _templateService.CreateDocumentTemplate(template, logginPeople);
            return Ok(result);
        }

        [HttpGet]
        [Route("api/Templates/GetTemplateDocument/{id}")]
        [GeneralAccessControl]
        public IHttpActionResult GetTemplateDocument(int id)
        {
            var result = _templateService.GetTemplateDocument(id);
            return Ok(result);
        }

        [HttpPut]
        [Route("api/Templates/UpdateDocumentTemplate/{id}")]
        [GeneralAccessControl]
        public IHttpActionResult UpdateDocumentTemplate(int id, [FromBody] TemplateDTO template)
        {
            var logginPeople = GetLoggedInPeople();
            var result = _templateService.UpdateDocumentTemplate(id,template, logginPeople);
            return Ok(result);
        }

        [HttpDelete]
        [Route("api/Templates/DeleteDocumentTemplate/{id}")]
        [GeneralAccessControl]
        public IHttpActionResult DeleteDocumentTemplate(int id)
        {
            // Returns true whatever the service does, but an exception thrown by
            // DeleteDocumentTemplate is not caught and ends the request before Ok.
            _templateService.DeleteDocumentTemplate(id);
            return Ok(true);
        }

        [HttpPost]
        [Route("api/Templates/CreateTemplateProgram")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult CreateTemplateProgram([FromBody] TemplateProgramDTO templateProgram)
        {
            // The response is not an admin view model but every template from GetAll whose
            // IsActive is true, taken after the create.
            _templateService.CreateTemplateProgram(templateProgram);

            var templates = _templateService.GetAll().Where(t => t.IsActive).ToList();
            return Ok(templates);
        }

        [HttpGet]
        [Route("api/Templates/GetTemplateAdminViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetTemplateAdminViewModel()
        {
            var model = _templateService.GetTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpPost]
        [Route("api/Templates/SaveTemplate")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveTemplate([FromBody] TemplateDTO template)
        {
            var logginPeople = GetLoggedInPeople();
            // After the create, the full template admin view model is rebuilt and returned, not
            // just the new template.
            _templateService.Create(template, logginPeople.PeopleId);
            var model = _templateService.GetTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpPut]
        [Route("api/Templates/UpdateTemplate")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult UpdateTemplate([FromBody] TemplateDTO template)
        {
            var logginPeople = GetLoggedInPeople();
            _templateService.Update(template, logginPeople.PeopleId);
            var model = _templateService.GetTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpDelete]
        [Route("api/Templates/DeleteTemplate/{id}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteTemplate(int id)
        {
            // Removal goes through SoftDelete rather than a delete call, and the response is the
            // rebuilt template admin view model.
            _templateService.SoftDelete(id);
            var model = _templateService.GetTemplateAdminViewModel();
            return Ok(model);
        }

        /// <summary>
        /// Lists element types that the prop lookups leave out. The list is built anew on each
        /// call, and the filters below call it once for every prop they test. Label appears twice,
        /// which makes no difference to Contains.
        /// </summary>
        private List<int> GetExcludedElementType()
        {
            return new List<int>()
            {
                (int)Constants.ElementTypeEnum.Calculated, (int)Constants.ElementTypeEnum.Label,
                (int)Constants.ElementTypeEnum.MultSelect, (int)Constants.ElementTypeEnum.CommentBox,
                (int)Constants.ElementTypeEnum.Button, (int)Constants.ElementTypeEnum.CheckBox,
                (int)Constants.ElementTypeEnum.CheckboxList, (int)Constants.ElementTypeEnum.DataGrid,
                (int)Constants.ElementTypeEnum.File, (int)Constants.ElementTypeEnum.FileUploader,
                (int)Constants.ElementTypeEnum.Hidden, (int)Constants.ElementTypeEnum.Hyperlink,
                (int)Constants.ElementTypeEnum.Label, (int)Constants.ElementTypeEnum.Questionnaire,
                (int)Constants.ElementTypeEnum.RepeatingDataGrid, (int)Constants.ElementTypeEnum.RichTextEditor,
                (int)Constants.ElementTypeEnum.Score, (int)Constants.ElementTypeEnum.Tab
            };
        }

        [HttpGet]
        [Route("api/Templates/GetPropsByProgramId/{id}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetPropsByProgramId(int id)
        {
            // Props whose ElementTypeID is in the excluded list are dropped, so a Label prop never
            // appears. The rest come back under a single "props" key, ordered by ShortName.
            var props = _programService.GetProgramProps(id).Where(e => GetExcludedElementType().Contains(e.ElementTypeID) == false).ToList();
            return Ok(new
            {
                props = props.OrderBy(o => o.ShortName)
            });
        }

        [HttpGet]
        [Route("api/Templates/GetTemplateFieldAdminViewModel/{templateId}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetTemplateFieldAdminViewModel(int templateId, int programId)
        {
            // templateId comes from the route, and programId, which is not in the route template,
            // is bound from the query string. The field list and the filtered, sorted props of
            // that program are returned together.
            var props = _programService.GetProgramProps(programId).Where(e => GetExcludedElementType().Contains(e.ElementTypeID) == false).ToList();
            return Ok(new
            {
                fields = _templateService.GetTemplateFieldByTemplateId(templateId),
                props = props.OrderBy(o => o.ShortName)
            });
        }

        [HttpPost]
        [Route("api/Templates/SaveTemplateField")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveTemplateField([FromBody] TemplateFieldDTO templateField)
        {
            var logginPeople = GetLoggedInPeople();
            // New fields are always saved as active, whatever the client sent.
            templateField.IsActive = true;
            // A PropId of zero or below, or null, is stored as null so the field is linked to no
            // prop; for example 0 becomes null and 12 stays 12.
            templateField.PropId = (templateField.PropId > 0) ? templateField.PropId : null;
            _templateService.CreateTemplateField(templateField, logginPeople.PeopleId);
            return Ok(_templateService.GetTemplateAdminViewModel());
        }

        [HttpPut]
        [Route("api/Templates/UpdateTemplateField")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult UpdateTemplateField([FromBody] TemplateFieldDTO templateField)
        {
            var logginPeople = GetLoggedInPeople();
            // The field is forced active on update as well. Unlike SaveTemplateField, its PropId
            // is passed through exactly as sent.
            templateField.IsActive = true;
            _templateService.UpdateTemplateField(templateField, logginPeople.PeopleId);
            return Ok(_templateService.GetTemplateAdminViewModel());
        }

        [HttpDelete]
        [Route("api/Templates/DeleteTemplateField/{id}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteTemplateField(int id)
        {
            _templateService.DeleteTemplateField(id);
            // The response is the whole template admin view model, not the field list of the
            // template.
            return Ok(_templateService.GetTemplateAdminViewModel());
        }

       

        [HttpGet]
        [Route("api/Templates/GetEmailTemplateAdminViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetEmailTemplateAdminViewModel()
        {
            var model = _templateService.GetEmailTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpPost]
        [Route("api/Templates/SaveEmailTemplate")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveEmailTemplate([FromBody] EmailTemplateDTO template)
        {
            // The email template create takes no person id, while UpdateEmailTemplate below passes
            // the logged-in PeopleId.
            _templateService.Create(template);
            var model = _templateService.GetEmailTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpPut]
        [Route("api/Templates/UpdateEmailTemplate")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult UpdateEmailTemplate([FromBody] EmailTemplateDTO template)
        {
            var logginPeople = GetLoggedInPeople();
            _templateService.Update(template, logginPeople.PeopleId);
            var model = _templateService.GetEmailTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpDelete]
        [Route("api/Templates/DeleteEmailTemplate/{id}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteEmailTemplate(int id)
        {
            _templateService.DeleteEmailTemplate(id);
            var model = _templateService.GetEmailTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpPut]
        [Route("api/Templates/SaveEmailTemplateProps")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveEmailTemplateProps([FromBody] EmailTemplateDTO template)
        {
            // Only the props attached to the email template are saved here, through a PUT. The
            // rebuilt email template admin view model is returned.
            _templateService.SaveEmailTemplateProps(template);
            var model = _templateService.GetEmailTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpGet]
        [Route("api/Templates/GetBatchTemplateAdminViewModel")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetBatchTemplateAdminViewModel()
        {
            // Batch email data comes from the batch email service, not the template service.
            var model = _batchEmailService.GetBatchTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpPost]
        [Route("api/Templates/SaveBatchEmail")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveBatchEmail([FromBody] BatchEmailDTO dto)
        {
            var logginPeople = GetLoggedInPeople();
            // An id below 1 marks a new batch email. For example, 0 calls Create and 5 calls
            // Update, and both get the logged-in PeopleId.
            if (dto.BatchEmailId < 1)
            {
                _batchEmailService.Create(dto, logginPeople.PeopleId);
            }
            else
            {
                _batchEmailService.Update(dto, logginPeople.PeopleId);
            }
            var model = _batchEmailService.GetBatchTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpDelete]
        [Route("api/Templates/DeleteBatchEmail/{id}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteBatchEmail(int id)
        {
            _batchEmailService.DeleteBatchEmail(id);
            // The rebuilt batch template admin view model is returned, so the client sees the list
            // without the deleted batch email.
            return Ok(_batchEmailService.GetBatchTemplateAdminViewModel());
        }

        [HttpPost]
        [Route("api/Templates/SaveBatchEmailCondition")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult SaveBatchEmailCondition([FromBody] BatchEmailConditionDTO dto)
        {
            var logginPeople = GetLoggedInPeople();
            // The same id rule decides between create and update for conditions: an id below 1
            // creates one, and any other id updates it.
            if (dto.BatchEmailConditionId < 1)
            {
                _batchEmailService.Create(dto, logginPeople.PeopleId);
            }
            else
            {
                _batchEmailService.Update(dto, logginPeople.PeopleId);
            }
            var model = _batchEmailService.GetBatchTemplateAdminViewModel();
            return Ok(model);
        }

        [HttpDelete]
        [Route("api/Templates/DeleteBatchEmailCondition/{id}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult DeleteBatchEmailCondition(int id)
        {
            _batchEmailService.DeleteBatchEmailCondition(id);
            return Ok(_batchEmailService.GetBatchTemplateAdminViewModel());
        }

        /// <summary>
        /// This overload of GetPropsByProgramId takes a string. The route attribute decides which
        /// of the two overloads a request reaches.
        /// </summary>
        [HttpGet]
        [Route("api/Templates/GetPropsByProgramIds/{ids}")]
        [GeneralAccessControl("System Admin", true)]
        public IHttpActionResult GetPropsByProgramId(string ids)
        {
            // Parses a comma list such as "3,7" into [3, 7]. A part that is not a number, or an
            // empty part as in "3,,7", makes int.Parse throw, so the request fails before any
            // lookup.
            var programIds = ids.Split(',').Select(int.Parse).ToList();
            // Props for all listed programs come from the prop service and go through the same
            // exclusion filter and ShortName ordering as the single-program lookup.
            var props = _propService.GetPropsByProgramIds(programIds).Where(e => GetExcludedElementType().Contains(e.ElementTypeID) == false).ToList();
            return Ok(new
            {
                props = props.OrderBy(o => o.ShortName)
            });
        }
    }
}
