using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Workflows: their steps, the step processes (a profile's move from one step to the next) and
    /// the steps restricted to a person profile. Add, Update and Delete of steps and step
    /// processes only stage the change in the request's unit of work, which the caller saves; the
    /// restrictions are saved here, since their callers save nothing.
    /// </summary>
    public class WorkflowService : IWorkflowService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public WorkflowService(IRepoUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        private IQueryable<T> _Query<T>() where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable();
        }

        #region Workflows and steps
        /// <summary>
        /// The workflow; null for an unknown id.
        /// </summary>
        public Workflow GetById(int workflowId)
        {
            return _unitOfWork.GetRepository<Workflow>().GetById(workflowId);
        }

        /// <summary>
        /// The steps of the workflow by display order, each with its prop's short name (PropName)
        /// and the number of step processes that lead from or to it (ProcessCount).
        /// </summary>
        public List<WorkflowStepDTO> GetWorkflowStepsWithDetailByWorkflowId(int workflowId)
        {
            var processes = _Query<WorkflowStepProcess>();
            return _Query<WorkflowStep>()
                .Where(s => s.WorkflowId == workflowId)
                .OrderBy(s => s.DisplayOrder).ThenBy(s => s.WorkflowStepId)
                .Select(s => new WorkflowStepDTO
                {
                    WorkflowStepId = s.WorkflowStepId,
                    Name = s.Name,
                    DisplayText = s.DisplayText,
                    Description = s.Description,
                    PropId = s.PropId,
                    PropName = s.Prop.ShortName,
                    WorkflowId = s.WorkflowId,
                    DisplayOrder = s.DisplayOrder,
                    DefaultStep = s.DefaultStep,
                    CausesValidation = s.CausesValidation,
                    ProcessCount = processes.Count(p => p.CurrentStepId == s.WorkflowStepId || p.NextStepId == s.WorkflowStepId)
                })
                .ToList();
        }

        /// <summary>
        /// The step the application stands at: the CurrentStep of its latest workflow application;
        /// null when the application is in no workflow.
        /// </summary>
        public WorkflowStep GetCurrentWorkflowStep(int zendalixApplicationId)
        {
            var stepId = _Query<WorkflowApplication>()
                .Where(w => w.ZENDALIXApplicationId == zendalixApplicationId)
                .OrderByDescending(w => w.WorkflowApplicationId)
                .Select(w => (int?)w.CurrentStep)
                .FirstOrDefault();
            return stepId == null ? null : GetWorkflowStepById(stepId.Value);
        }

        /// <summary>
        /// The step; null for an unknown id.
        /// </summary>
        public WorkflowStep GetWorkflowStepById(int workflowStepId)
        {
            return _unitOfWork.GetRepository<WorkflowStep>().GetById(workflowStepId);
        }

        /// <summary>
        /// Stages the new step; it gets its id when the caller saves.
        /// </summary>
        public WorkflowStep Add(WorkflowStep workflowStep)
        {
            return _unitOfWork.GetRepository<WorkflowStep>().Insert(workflowStep);
        }

        /// <summary>
        /// Stages every column of the step as changed.
        /// </summary>
        public void Update(WorkflowStep workflowStep)
        {
            _unitOfWork.GetRepository<WorkflowStep>().Update(workflowStep);
        }

        /// <summary>
        /// Stages the removal of the step with the step processes that lead from or to it and the
        /// restrictions on it. Audit log entries of the step are kept, so the save refuses to
        /// remove a step that an application has passed through.
        /// </summary>
        public void Delete(WorkflowStep workflowStep)
        {
            if (workflowStep == null) throw new ArgumentNullException(nameof(workflowStep));
            var stepId = workflowStep.WorkflowStepId;
            var processes = _unitOfWork.GetRepository<WorkflowStepProcess>();
            processes.DeleteRange(processes.GetAsQueryable(p => p.CurrentStepId == stepId || p.NextStepId == stepId).ToList());
            var restrictions = _unitOfWork.GetRepository<WorkflowStepRestrictions>();
            restrictions.DeleteRange(restrictions.GetAsQueryable(r => r.WorkflowStepId == stepId).ToList());
            _unitOfWork.GetRepository<WorkflowStep>().Delete(workflowStep);
        }
        #endregion

        #region Restrictions
        /// <summary>
        /// The restrictions of the workflow as (restriction id, person profile short name, step
        /// name), by profile and then by the step's display order.
        /// </summary>
        public List<Tuple<int, string, string>> GetWorkflowStepRestrictions(int workflowId)
        {
            return (from r in _Query<WorkflowStepRestrictions>()
                    where r.WorkflowId == workflowId
                    join p in _Query<PersonProfile>() on r.PersonProfileId equals p.PersonProfileId
                    join s in _Query<WorkflowStep>() on r.WorkflowStepId equals s.WorkflowStepId
                    orderby p.ShortName, s.DisplayOrder
                    select new { r.WorkflowStepRestrictionId, Profile = p.ShortName, Step = s.Name })
                .ToList()
                .Select(x => Tuple.Create(x.WorkflowStepRestrictionId, x.Profile, x.Step))
                .ToList();
        }

        /// <summary>
        /// Restricts the step to the person profile within the workflow and its program, and
        /// saves. An unknown workflow throws.
        /// </summary>
        public void AddWorkflowStepRestriction(int workflowId, int personProfileId, int workflowStepId)
        {
            var workflow = GetById(workflowId);
            if (workflow == null) throw new ArgumentException("Invalid id");
            _unitOfWork.GetRepository<WorkflowStepRestrictions>().Insert(new WorkflowStepRestrictions
            {
                ZENDALIXProgramId = workflow.ZENDALIXProgramId,
                WorkflowId = workflowId,
                PersonProfileId = personProfileId,
                WorkflowStepId = workflowStepId
            });
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Removes the restriction and saves. An unknown id throws.
        /// </summary>
        public void RemoveWorkflowStepRestriction(int workflowStepRestrictionId)
        {
            var repository = _unitOfWork.GetRepository<WorkflowStepRestrictions>();
            var restriction = repository.GetById(workflowStepRestrictionId);
            if (restriction == null) throw new ArgumentException("Invalid id");
            repository.Delete(restriction);
            _unitOfWork.SaveChanges();
        }
        #endregion

        #region Step processes
        /// <summary>
        /// The step processes of the workflow by id, each with its person profile and email
        /// template and the names that the mapping leaves to the caller: the profile's and the
        /// template's short names and the names of the current and next steps. ShouldSendEmail
        /// repeats SendEmail.
        /// </summary>
        public List<WorkflowStepProcessDTO> GetWorkflowStepProcessWithDetails(int workflowId)
        {
            // Read without tracking, so the workflow and steps the context already holds are not
            // fixed up onto the processes and mapped with them.
            var processes = _unitOfWork.GetRepository<WorkflowStepProcess>()
                .GetAsNoTracking(p => p.WorkflowId == workflowId, q => q.OrderBy(p => p.WorkflowStepProcessId), null, false, p => p.PersonProfile, p => p.EmailTemplate)
                .ToList();
            var stepNames = _Query<WorkflowStep>().Where(s => s.WorkflowId == workflowId)
                .Select(s => new { s.WorkflowStepId, s.Name }).ToList()
                .ToDictionary(s => s.WorkflowStepId, s => s.Name);
            var result = _mapper.Map<List<WorkflowStepProcessDTO>>(processes);
            foreach (var process in result)
            {
                process.PersonProfileName = process.PersonProfile?.ShortName;
                process.EmailTemplateName = process.EmailTemplate?.ShortName;
                process.CurrentStepName = stepNames.TryGetValue(process.CurrentStepId, out var current) ? current : null;
                process.NextStepName = stepNames.TryGetValue(process.NextStepId, out var next) ? next : null;
                process.ShouldSendEmail = process.SendEmail;
            }
            return result;
        }

        /// <summary>
        /// The step process; null for an unknown id.
        /// </summary>
        public WorkflowStepProcess GetWorkflowStepProcessById(int workflowStepProcessId)
        {
            return _unitOfWork.GetRepository<WorkflowStepProcess>().GetById(workflowStepProcessId);
        }

        /// <summary>
        /// Stages the new step process; it gets its id when the caller saves.
        /// </summary>
        public WorkflowStepProcess Add(WorkflowStepProcess workflowStepProcess)
        {
            return _unitOfWork.GetRepository<WorkflowStepProcess>().Insert(workflowStepProcess);
        }

        /// <summary>
        /// Stages every column of the step process as changed.
        /// </summary>
        public void Update(WorkflowStepProcess workflowStepProcess)
        {
            _unitOfWork.GetRepository<WorkflowStepProcess>().Update(workflowStepProcess);
        }

        /// <summary>
        /// Stages the removal of the step process.
        /// </summary>
        public void Delete(WorkflowStepProcess workflowStepProcess)
        {
            _unitOfWork.GetRepository<WorkflowStepProcess>().Delete(workflowStepProcess);
        }
        #endregion
    }
}
