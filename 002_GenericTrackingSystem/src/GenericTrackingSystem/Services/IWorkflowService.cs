using System;
using System.Collections.Generic;
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Reads and maintains workflows: their steps, the step processes that move an application
    /// from step to step, and the profiles a step is restricted to. Changes are saved by the
    /// caller's unit of work.
    /// </summary>
    public interface IWorkflowService
    {
        Workflow GetById(int workflowId);

        List<WorkflowStepDTO> GetWorkflowStepsWithDetailByWorkflowId(int workflowId);

        WorkflowStep GetCurrentWorkflowStep(int zendalixApplicationId);

        WorkflowStep GetWorkflowStepById(int workflowStepId);

        WorkflowStep Add(WorkflowStep workflowStep);

        void Update(WorkflowStep workflowStep);

        void Delete(WorkflowStep workflowStep);

        /// <summary>
        /// The restrictions of a workflow as (restriction id, person profile, workflow step).
        /// </summary>
        List<Tuple<int, string, string>> GetWorkflowStepRestrictions(int workflowId);

        void AddWorkflowStepRestriction(int workflowId, int personProfileId, int workflowStepId);

        void RemoveWorkflowStepRestriction(int workflowStepRestrictionId);

        List<WorkflowStepProcessDTO> GetWorkflowStepProcessWithDetails(int workflowId);

        WorkflowStepProcess GetWorkflowStepProcessById(int workflowStepProcessId);

        WorkflowStepProcess Add(WorkflowStepProcess workflowStepProcess);

        void Update(WorkflowStepProcess workflowStepProcess);

        void Delete(WorkflowStepProcess workflowStepProcess);
    }
}
