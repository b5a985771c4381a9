/*
 * Web API endpoints that read, create, update and delete workflow steps, return the current step
 * of an application, and manage restrictions that tie a person profile to a workflow step. All
 * lookups and changes go through the workflow service. Step create, update and delete each end by
 * calling SaveChanges on the unit of work. The current step is found from the application id held
 * in the request access cookies.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Utilities;
using System;
using System.Linq;
using System.Web.Http;

namespace GenericTrackingSystem.Controllers.api
{
    public class WorkflowStepsController : ApiBaseController
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IWorkflowService _workflowService;

        public WorkflowStepsController(IPeopleService peopleService, IRepoUnitOfWork unitOfWork, IWorkflowService workflowService) : base(peopleService)
        {
            _unitOfWork = unitOfWork;
            _workflowService = workflowService;
        }

        [HttpGet]
        [Route("api/WorkflowSteps/GetWorkflowStepsAdminViewModel")]
        [GeneralAccessControl]
        public IHttpActionResult GetWorkflowStepsAdminViewModel(int workflowId)
        {
            // A workflowId of 0 or below throws ArgumentNullException. Delete, by contrast,
            // answers the same kind of id with BadRequest.
            if (workflowId <= 0)
                throw new ArgumentNullException(nameof(workflowId));

            var workflow = _workflowService.GetById(workflowId);
            // The workflow name and its detailed steps are fetched separately and joined into one
            // view model.
            var workflowSteps = _workflowService.GetWorkflowStepsWithDetailByWorkflowId(workflowId);
            var viewModel = new WorkflowStepsAdminViewModel
            {
                WorkflowSteps = workflowSteps,
                WorkflowName = workflow.Name
            };

            return Ok(viewModel);
        }

        [HttpGet]
        [Route("api/WorkflowSteps/getCurrentStepByApplication")]
        [GeneralAccessControl]
        public IHttpActionResult GetCurrentStepByApplication()
        {
            var RequestCookies = GetRequestAccessCookies();
            // An application id of 0 in the cookies means no application is selected, so the
            // request gets 400 before the service is called.
            if (RequestCookies.ZENDALIXApplicationId == 0) return BadRequest();
            var currentStep = _workflowService.GetCurrentWorkflowStep(RequestCookies.ZENDALIXApplicationId);

            // Copies only the listed fields into a DTO, so the response carries no other members
            // of the step. If there is no current step, the body is null with status 200.
            return Ok(currentStep != null ? new Repository.Model.WorkflowStepDTO() {
                CausesValidation = currentStep.CausesValidation,
                DefaultStep = currentStep.DefaultStep,
                Description = currentStep.Description,
                DisplayOrder = currentStep.DisplayOrder,
                DisplayText = currentStep.DisplayText,
                Name = currentStep.Name,
                PropId = currentStep.PropId,
                WorkflowId = currentStep.WorkflowId,
                WorkflowStepId = currentStep.WorkflowStepId
            } : null);
        }

        [HttpPost]
        [Route("api/WorkflowSteps")]
        [GeneralAccessControl]
        public IHttpActionResult Post(WorkflowStep workflowStep, Guid userSessionId)
        {
            if (workflowStep == null)
                throw new ArgumentNullException(nameof(workflowStep));

            // The step is added through the service and then committed by SaveChanges. The Created
            // location and body use the step that Add returned, read after the commit.
            var newWorkflowStep = _workflowService.Add(workflowStep);
            _unitOfWork.SaveChanges();

            return Created($"api/WorkflowSteps/{newWorkflowStep.WorkflowStepId}", newWorkflowStep);
        }

        [HttpGet]
        [Route("api/GetWorkflowStepRestrictions")]
        [GeneralAccessControl]
        public IHttpActionResult GetWorkflowStepRestrictions(int workflowId)
        {
            // Each restriction tuple becomes an anonymous object that keeps the names Item1, Item2
            // and Item3, so those are the JSON keys the client reads.
            var restrictions = _workflowService.GetWorkflowStepRestrictions(workflowId)
                .Select(x => new { x.Item1, x.Item2, x.Item3 })
                .ToList();
            return Ok(restrictions);
        }

        [HttpGet]
        [Route("api/AddWorkflowStepRestriction")]
        [GeneralAccessControl]
        public IHttpActionResult AddWorkflowStepRestriction(int workflowId, int personProfileId, int workflowStepId)
        {
            // Unlike the step writes, this action calls no SaveChanges on the unit of work.
            _workflowService.AddWorkflowStepRestriction(workflowId, personProfileId, workflowStepId);
            return Ok();
        }

        [HttpGet]
        [Route("api/RemoveWorkflowStepRestriction")]
        [GeneralAccessControl]
        public IHttpActionResult RemoveWorkflowStepRestriction(int workflowStepRestrictionId)
        {
            _workflowService.RemoveWorkflowStepRestriction(workflowStepRestrictionId);
            return Ok();
        }

        [HttpPut]
        [Route("api/WorkflowSteps")]
        [GeneralAccessControl]
        public IHttpActionResult Put(WorkflowStep workflowStep, Guid userSessionId)
        {
            if (workflowStep == null)
                throw new ArgumentNullException(nameof(workflowStep));

            // Loads the stored step and copies the client's values onto it, so only the fields
            // assigned below change.
            var currentWorkflowStep = _workflowService.GetWorkflowStepById(workflowStep.WorkflowStepId);
            currentWorkflowStep.Name = workflowStep.Name;
            // A PropId of 0 keeps the stored prop. For example, sending 0 leaves an existing 42
            // unchanged, while sending 9 replaces it.
            if (workflowStep.PropId != 0)
            {
                currentWorkflowStep.PropId = workflowStep.PropId;
            }
            currentWorkflowStep.DefaultStep = workflowStep.DefaultStep;
            currentWorkflowStep.CausesValidation = workflowStep.CausesValidation;
            currentWorkflowStep.Description = workflowStep.Description;
            currentWorkflowStep.DisplayOrder = workflowStep.DisplayOrder;
            currentWorkflowStep.DisplayText = workflowStep.DisplayText;

            _workflowService.Update(currentWorkflowStep);
            _unitOfWork.SaveChanges();

            // The response is the stored entity after the update, not the object the client sent.
            return Ok(currentWorkflowStep);
        }

        [HttpDelete]
        [Route("api/WorkflowSteps/{workflowStepId}")]
        [GeneralAccessControl]
        public IHttpActionResult Delete(int workflowStepId)
        {
            // An id of 0 or below gets 400 and is never looked up.
            if (workflowStepId <= 0)
                return BadRequest();

            var workflowStep = _workflowService.GetWorkflowStepById(workflowStepId);
            _workflowService.Delete(workflowStep);
            _unitOfWork.SaveChanges();

            return Ok();
        }
    }
}
