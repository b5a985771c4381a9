/*
 * Registers two-way AutoMapper maps between WorkflowStep and WorkflowStepDTO, which also serve as
 * the element map for a workflow's WorkflowSteps.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System.Web;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class WorkflowStepProfile : Profile
    {

        public WorkflowStepProfile() :base() // base
        {
            // PropName and ProcessCount are not taken from the entity and keep their default
            // values after mapping.
            CreateMap<WorkflowStep, WorkflowStepDTO>()
                .PreserveReferences()
                
                .ForMember(
                    dest => dest.PropName,
                    opt => opt.Ignore())  
                .ForMember(
                    dest => dest.ProcessCount,
                    opt => opt.Ignore());


            CreateMap<WorkflowStepDTO, WorkflowStep>()
                .PreserveReferences();
        }
    }
}
