/*
 * Registers a two-way map between PropCalcProp and PropCalcPropDTO that pairs members by name and
 * keeps reference tracking on.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropCalcPropProfile : Profile
{
    public PropCalcPropProfile() 
    {
        CreateMap<PropCalcProp, PropCalcPropDTO>()
            .PreserveReferences()
            .ReverseMap(); 
    }
}
