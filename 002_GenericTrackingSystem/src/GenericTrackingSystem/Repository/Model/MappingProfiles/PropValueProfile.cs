/*
 * Maps PropValue to PropValueDTO and back, with the reverse map declared separately because only
 * the forward direction skips members.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropValueProfile : Profile
{
    public PropValueProfile() 
    {
        // TabId, DeletePropValue and AuditLog are not filled from the entity.
        CreateMap<PropValue, PropValueDTO>()
            .ForMember(d => d.TabId, opt => opt.Ignore())
            .ForMember(d => d.DeletePropValue, opt => opt.Ignore())
            .ForMember(d => d.AuditLog, opt => opt.Ignore())
            .PreserveReferences();

        CreateMap<PropValueDTO, PropValue>()
            .PreserveReferences();
    }
}
