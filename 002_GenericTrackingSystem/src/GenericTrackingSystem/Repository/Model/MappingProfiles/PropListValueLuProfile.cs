/*
 * Registers a two-way map between PropListValueLU and PropListValueLuDTO that pairs members by
 * name and tracks references.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropListValueLuProfile : Profile
{
    public PropListValueLuProfile() 
    {
        CreateMap<PropListValueLU, PropListValueLuDTO>()
            .PreserveReferences()
            .ReverseMap(); 
    }
}
