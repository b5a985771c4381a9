/*
 * Plain data carriers for templates, uploaded files, report requests and workflows, passed between
 * the repository layer and its callers. Several types pair a numeric id with a navigation object
 * of the same name, so either the key alone or the loaded object can be filled.
 * WorkflowAuditLogDTO is the only type here that computes anything: it rebuilds a formatted
 * timestamp and a full name from its stored fields on every read. None of the types validate their
 * values or keep related fields consistent with one another.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;

using QuareRio.Repository.Domain;
using QuareRio.Repository.Model;
using System.ComponentModel.DataAnnotations;

namespace GenericTrackingSystem.Repository.Model
{
    public class TemplatePersonProfileDTO
    {
        public int TemplatePersonProfileId { get; set; }

        public int TemplateId { get; set; }
        public TemplateDTO Template { get; set; }

        public int PersonProfileId { get; set; }
        public PersonProfileDTO PersonProfile { get; set; }

        /// <summary>
        /// New instances start active, and a JSON payload that omits this field leaves it true
        /// rather than false.
        /// </summary>
        public bool IsActive { get; set; } = true;
    }

    public class ReportQueryModel
    {
        public string ReportId { get; set; }
        public string ReportExportFormat { get; set; }
        /// <summary>
        /// The group ids travel as a single string; nothing here splits or checks it, so any
        /// parsing happens in the code that reads this model.
        /// </summary>
        public string CustomReportFilterGroupIdList { get; set; }
    }

    public class UploadedFilesDTO
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public int FilePersonProgramPermissionId { get; set; }
        public int PeopleId { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Deletion shows up in this id, DeletedDateTime, IsDeleted and DeletedByUserName, and the
        /// class does not keep them in step; the two nullable fields stay null until assigned.
        /// </summary>
        public int? DeletedByPeopleId { get; set; }
        public DateTime? DeletedDateTime { get; set; }
        public virtual People People { get; set; }
        public virtual ZENDALIXApplication ZENDALIXApplication { get; set; }
        public string PrivilegeName { get; set; }
        public string UploadedByUsername { get; set; }
        public bool UploadedByCurrentUser { get; set; }
        public bool IsDeleted { get; set; }
        public string DeletedByUserName { get; set; }
    }

    

    public class UploadFilesResponse
    {
        /// <summary>
        /// Starts null rather than empty, so callers must check it before enumerating.
        /// </summary>
        public List<int> FileIds { get; set; }
    }

    public class WorkflowApplicationDTO
    {
        public int WorkflowApplicationId { get; set; }

        public int ZENDALIXApplicationId { get; set; }
        public ZENDALIXApplicationDTO ZENDALIXApplication { get; set; }
        public int WorkflowId { get; set; }
        public WorkflowDTO Workflow { get; set; }

        public int CurrentStep { get; set; }
        
    } 

    public class WorkflowAuditLogDTO
    {
        public int WorkflowAuditLogId { get; set; }

        public int PeopleId { get; set; }
        public PeopleDTO People { get; set; }

        public int WorkflowApplicationId { get; set; }
        public WorkflowApplicationDTO WorkflowApplication { get; set; }

        public int WorkflowStepId { get; set; }
        public WorkflowStepDTO WorkflowStep { get; set; }
        
        public string Action { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
      
        public string WorkflowStepName { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Computed on each read: month and day are two digits, the year has at least three digits
        /// (four for current years), and the hour is unpadded on a 12-hour clock with an AM/PM
        /// designator. With no culture given, the separator and designator follow the current
        /// culture, so 9:05 in the evening shows as 9:05 PM under an English culture.
        /// </summary>
        public string FormatTimestamp
        {
            get
            {
                return TimeStamp.ToString("MM/dd/yyy h:mm tt");
            }
            
        }

        /// <summary>
        /// String concatenation treats null as empty, so a missing first name yields a leading
        /// space and a missing last name a trailing one.
        /// </summary>
        public string FullName { get { return FirstName + " " + LastName ;  } }
    }

    public class WorkflowInfo
    {
        public bool Active { get; set; }
        public int WorkflowId { get; set; }
        public string ShortName { get; set; }
        public string Program { get; set; }
        public int ProgramId { get; set; }
        public string Description { get; set; }
        public int ProcessCount { get; set; }
        public int StepCount { get; set; }
    }

    public class WorkflowPropViewModel
    {
        public int PropId { get; set; }
        public bool SendEmail { get; set; }
        public bool CausesValidation { get; set; }
        public bool Active { get; set; }
    }

    public class WorkflowStepDTO
    {
        public int WorkflowStepId { get; set; }

        public string Name { get; set; }

        public string DisplayText { get; set; }

        public string Description { get; set; }

        public int PropId { get; set; }

        public int WorkflowId { get; set; }

        public int DisplayOrder { get; set; }

        public bool DefaultStep { get; set; }

        public bool CausesValidation { get; set; }

        public virtual PropDTO Prop { get; set; }

        public virtual WorkflowDTO Workflow { get; set; }

        /// <summary>
        /// PropName and ProcessCount are plain values copied in by whoever builds the DTO; nothing
        /// here derives them from Prop or counts processes.
        /// </summary>
        public string PropName { get;  set; }

        public int ProcessCount
        {
            get;set;
        }
    }


    public class WorkFlowStepProcessAdminViewModel
    { 
        public List<WorkflowStepProcessDTO> WorkflowStepProcesses { get; set; }

        public bool IsProgramAdmin { get; set; }

        public string WorkflowName { get; set; }
    }

    public class WorkflowStepProcessDTO
    {
        public int WorkflowStepProcessId { get; set; }
        
        public int PersonProfileId { get; set; }
        public string PersonProfileName { get; set; }
        
        public int WorkflowId { get; set; }

        public int CurrentStepId { get; set; }
        public string CurrentStepName { get; set; }

        public int NextStepId { get; set; }
        public string NextStepName { get; set; }

        public bool ShouldSendEmail { get; set; }
        public string EmailTemplateName { get; set; }
        public int EmailTemplateId { get; set; }
        /// <summary>
        /// Nullable, unlike EmailTemplateId, so a step process can have no email field prop, while
        /// an unset template id simply reads as 0.
        /// </summary>
        public int? EmailFieldPropId { get; set; }

        /// <summary>
        /// Only code in this assembly can assign this; outside callers can read it but not set it.
        /// </summary>
        public string PropActions { get; internal set; }

        public PersonProfileDTO PersonProfile { get; set; }
        public WorkflowDTO Workflow { get; set; }
        public bool SendEmail { get; set; }

        public EmailTemplateDTO EmailTemplate { get; set; }
        public WorkflowStepDTO CurrentStep { get; set; }
        public WorkflowStepDTO NextStep { get; set; }
    }

    public class WorkflowStepsAdminViewModel
    {
        public List<WorkflowStepDTO> WorkflowSteps { get; set; }
        public string WorkflowName { get; set; }
    }
}
