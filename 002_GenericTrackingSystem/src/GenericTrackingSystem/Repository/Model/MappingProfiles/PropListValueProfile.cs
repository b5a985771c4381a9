/*
 * Maps PropListValue to PropListValueDTO and back, with the reverse map declared separately
 * because only the forward direction skips members.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropListValueProfile : Profile
{
    public PropListValueProfile()
    {
        // ScoreId and ScoreValue are not read from the entity and stay at their existing values.
        CreateMap<PropListValue, PropListValueDTO>()
            .ForMember(d => d.ScoreId, opt => opt.Ignore())
            .ForMember(d => d.ScoreValue, opt => opt.Ignore())
            .PreserveReferences();
        CreateMap<PropListValueDTO, PropListValue>()
            .PreserveReferences();
    }
}
