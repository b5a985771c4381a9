/*
 * Registers AutoMapper maps in both directions between WorkflowStepProcess and
 * WorkflowStepProcessDTO, which also serve as the element map for a workflow's
 * WorkflowStepProcesses collection.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System.Web;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class WorkflowStepProcessProfile : Profile
    {

        public WorkflowStepProcessProfile() :base() // base
        {
            // The five ignored DTO members, step names and email details among them, are not
            // filled from the entity and stay at their defaults.
            CreateMap<WorkflowStepProcess, WorkflowStepProcessDTO>()
                .PreserveReferences()
                 .ForMember(
                    dest => dest.CurrentStepName,
                    opt => opt.Ignore())
                .ForMember(
                    dest => dest.NextStepName,
                    opt => opt.Ignore())
                  .ForMember(
                dest => dest.ShouldSendEmail,
                opt => opt.Ignore())
               .ForMember(
                    dest => dest.PersonProfileName,
                    opt => opt.Ignore())
                .ForMember(
                    dest => dest.EmailTemplateName,
                    opt => opt.Ignore());

            // The reverse map relies on name matching alone.
            CreateMap<WorkflowStepProcessDTO, WorkflowStepProcess>()
                .PreserveReferences();
        }
    }
}
