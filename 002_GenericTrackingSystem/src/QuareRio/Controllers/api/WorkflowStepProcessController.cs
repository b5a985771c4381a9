/*
 * Serves Web API CRUD endpoints for workflow step processes, which this code ties to a workflow, a
 * current and next step, a person profile and an email template. Reads and writes go through
 * IWorkflowService, and each write is committed by a separate SaveChanges call on the shared
 * IRepoUnitOfWork. The admin view model combines a workflow's step processes with the workflow's
 * name and whether the caller is an admin of the workflow's program.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Controllers.api;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace QuareRio.Controllers.api
{
    public class WorkflowStepProcessController : ApiBaseController
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IWorkflowService _workflowService;
        private readonly IGSXProgramService _programService;

        public WorkflowStepProcessController(IRepoUnitOfWork unitOfWork, IWorkflowService workflowService, IGSXProgramService programService, IPeopleService peopleService) : base(peopleService)
        {
            _unitOfWork = unitOfWork;
            _workflowService = workflowService;
            _programService = programService;
        }

        [HttpGet,Route("api/WorkflowStepProcess/GetWorkFlowStepProcessesAdminViewModel")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult GetWorkFlowStepProcessesAdminViewModel(int workflowId)
        {

            // The logged-in person is resolved before the id check, so that lookup runs even for a
            // request that is then rejected.
            var loggedInPeople = GetLoggedInPeople();
            // A zero or negative id throws ArgumentNullException rather than returning a 400
            // result.
            if (workflowId <= 0) throw new ArgumentNullException(nameof(workflowId));
            var workflow = _workflowService.GetById(workflowId);
            // The step processes are ordered by PersonProfileId, so the view model lists them
            // grouped by profile.
            var workFlowStepProcesses = _workflowService.GetWorkflowStepProcessWithDetails(workflowId).OrderBy(w => w.PersonProfileId);

            if (workFlowStepProcesses == null) return NotFound();

            var viewModel = new WorkFlowStepProcessAdminViewModel
            {
                WorkflowStepProcesses = workFlowStepProcesses.ToList(),
                IsProgramAdmin = _programService.IsProfileProgramAdmin(loggedInPeople.PersonProfileId, workflow.ZENDALIXProgramId),
                WorkflowName = workflow.Name
            };
            return Ok(viewModel);
        }

        [HttpPost, Route("api/WorkflowStepProcesses")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult Post(WorkflowStepProcess workflowStepProcess)
        {
            if (workflowStepProcess == null)
            {
                return BadRequest();
            }
            // The checks below set each related object whose key is 0 to null, and turn an empty
            // PropActions into null, so a placeholder with no key is not passed to Add along with
            // the new record.
            if (workflowStepProcess.NextStep != null && workflowStepProcess.NextStep.WorkflowStepId == 0)
            {
                workflowStepProcess.NextStep = null;
            }
            if (workflowStepProcess.CurrentStep != null && workflowStepProcess.CurrentStep.WorkflowStepId == 0)
            {
                workflowStepProcess.CurrentStep = null;
            }
            if (workflowStepProcess.EmailTemplate != null && workflowStepProcess.EmailTemplate.EmailTemplateId == 0)
            {
                workflowStepProcess.EmailTemplate = null;
            }
            if (workflowStepProcess.Workflow != null && workflowStepProcess.Workflow.WorkflowId == 0)
            {
                workflowStepProcess.Workflow = null;
            }
            if (workflowStepProcess.PropActions != null && string.IsNullOrEmpty(workflowStepProcess.PropActions))
            {
                workflowStepProcess.PropActions = null;
            }
            if (workflowStepProcess.PersonProfile != null && workflowStepProcess.PersonProfile.PersonProfileId == 0)
            {
                workflowStepProcess.PersonProfile = null;
            }
            _workflowService.Add(workflowStepProcess);
            _unitOfWork.SaveChanges();
            // The location is built after SaveChanges, so it carries any id assigned during the
            // save. The body is the posted object itself.
            return Created("api/WorkflowStepProcess/" + workflowStepProcess.WorkflowStepProcessId, workflowStepProcess);
        }

        [HttpPut, Route("api/WorkflowStepProcesses")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult Put(WorkflowStepProcess workflowStepProcess)
        {
            if (workflowStepProcess == null)
            {
                return BadRequest();
            }

            //Get domain object
            var dmnWorkflowStepProcess = _workflowService.GetWorkflowStepProcessById(workflowStepProcess.WorkflowStepProcessId);
            //Update properties
            dmnWorkflowStepProcess.PersonProfileId = workflowStepProcess.PersonProfileId;
            dmnWorkflowStepProcess.CurrentStepId = workflowStepProcess.CurrentStepId;
            dmnWorkflowStepProcess.NextStepId = workflowStepProcess.NextStepId;
            dmnWorkflowStepProcess.SendEmail = workflowStepProcess.SendEmail;
            dmnWorkflowStepProcess.EmailTemplateId = workflowStepProcess.EmailTemplateId;
            dmnWorkflowStepProcess.EmailFieldPropId = workflowStepProcess.EmailFieldPropId;
            dmnWorkflowStepProcess.PropActions = workflowStepProcess.PropActions;
            //Persist it
            _workflowService.Update(dmnWorkflowStepProcess);
            _unitOfWork.SaveChanges();
            // The response is a 201 Created that echoes the request object, not the updated record
            // loaded from storage.
            return Created("api/WorkflowStepProcess/" + workflowStepProcess.WorkflowStepProcessId, workflowStepProcess);
        }

        [HttpDelete, Route("api/WorkflowStepProcesses/{id}")]
        [GeneralAccessControl("", false)]
        public IHttpActionResult Delete(int id)
        {
            // An id of zero or less and an id with no matching record both return 400 BadRequest,
            // so a caller cannot tell those two cases apart from the status.
            if (id <= 0)
            {
                return BadRequest();
            }

            var workflowStepProcess = _workflowService.GetWorkflowStepProcessById(id);
            if (workflowStepProcess == null)
            {
                return BadRequest();
            }
            _workflowService.Delete(workflowStepProcess);
            _unitOfWork.SaveChanges();
            return Ok();
        }

        private class WorkFlowStepProcessLoggedInProfileId
        {
            public List<WorkflowStepProcess> WorkflowStepProcesses { get; set; }
            public int PersonProfileId { get; set; }
        }
    }
}
