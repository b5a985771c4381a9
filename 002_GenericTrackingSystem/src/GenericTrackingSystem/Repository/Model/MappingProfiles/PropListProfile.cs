/*
 * Registers a two-way map between PropList and PropListDTO that pairs members by name and tracks
 * references.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropListProfile : Profile
{
    public PropListProfile() 
    {
        CreateMap<PropList, PropListDTO>()
            .PreserveReferences()
            .ReverseMap();
    }
}
