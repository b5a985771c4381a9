/*
 * Registers two-way AutoMapper maps between the Workflow entity and WorkflowDTO. The entity-to-DTO
 * map copies the program, steps, step processes and applications, and it leaves five DTO-only
 * members at their defaults. The reverse map copies the same four members back. The element maps
 * for the step and step-process collections come from WorkflowStepProfile and
 * WorkflowStepProcessProfile.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Model;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using System.Web;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class WorkflowProfile : Profile
    {

        public WorkflowProfile() :base() // base
        {
            // PreserveReferences maps an object reached twice in the graph to one destination
            // instance, so a loop between a workflow and its children does not recurse without
            // end. Each MapFrom names the same member on both sides, matching what name convention
            // would choose. AppId, UserGuid, PropId, ReadOnly and CustomMessage are not read from
            // Workflow and keep their default values.
            CreateMap<Workflow, WorkflowDTO>()
                .PreserveReferences()
                .ForMember(
                    dest => dest.ZENDALIXProgram,
                    opt => opt.MapFrom(src => src.ZENDALIXProgram)
                ).
                ForMember(
                    dest => dest.WorkflowSteps,
                    opt => opt.MapFrom(src => src.WorkflowSteps))
                .ForMember(
                    dest => dest.WorkflowStepProcesses,
                    opt => opt.MapFrom(src => src.WorkflowStepProcesses)
                ).ForMember(
                    dest => dest.WorkflowApplications,
                    opt => opt.MapFrom(src => src.WorkflowApplications)
                )
                .ForMember(dest => dest.AppId,
                    opt => opt.Ignore() // Skip AppId since it doesn't exist in Workflow
                )
                .ForMember(
                    dest => dest.UserGuid,
                    opt => opt.Ignore())
                .ForMember(
                    dest => dest.PropId,
                    opt => opt.Ignore()
                )
                .ForMember(
                    dest => dest.ReadOnly,
                    opt => opt.Ignore()
                )
                .ForMember(
                    dest => dest.CustomMessage,
                    opt => opt.Ignore()
                );

            // The reverse map has no Ignore entries, and the DTO-only members simply have no
            // counterpart to write into on Workflow.
            CreateMap<WorkflowDTO, Workflow>()
                .PreserveReferences()
                .ForMember(
                    dest => dest.ZENDALIXProgram,
                    opt => opt.MapFrom(src => src.ZENDALIXProgram)
                ).
                ForMember(
                    dest => dest.WorkflowSteps,
                    opt => opt.MapFrom(src => src.WorkflowSteps))
                .ForMember(
                    dest => dest.WorkflowStepProcesses,
                    opt => opt.MapFrom(src => src.WorkflowStepProcesses)
                ).ForMember(
                    dest => dest.WorkflowApplications,
                    opt => opt.MapFrom(src => src.WorkflowApplications)
                );
        }
    }
}
