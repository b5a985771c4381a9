/*
 * Maps Questionnaire to QuestionnaireDTO and back, with each direction skipping different members.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class QuestionnaireProfile : Profile
{
    public QuestionnaireProfile() 
    {
        // QuestionnaireValidationProfiles and ObjPropValues are left unset on the DTO.
        CreateMap<Questionnaire, QuestionnaireDTO>()
            .ForMember(d => d.QuestionnaireValidationProfiles, opt => opt.Ignore())
            .ForMember(d => d.ObjPropValues, opt => opt.Ignore())
            .PreserveReferences();

        // The CreatedBy/LastUpdated fields and QuestionnaireContainerProperties are ignored, so
        // mapping onto an existing entity keeps their current values.
        CreateMap<QuestionnaireDTO, Questionnaire>()
            .PreserveReferences()
            .ForMember(d => d.CreatedById, opt => opt.Ignore())
            .ForMember(d => d.CreatedDateTime, opt => opt.Ignore())
            .ForMember(d => d.LastUpdatedById, opt => opt.Ignore())
            .ForMember(d => d.LastUpdatedDateTime, opt => opt.Ignore())
            .ForMember(d => d.QuestionnaireContainerProperties, opt => opt.Ignore());
    }
}
