/*
 * Registers a two-way map between TabContainerProperty and TabContainerPropertyDTO, pairing
 * members by name.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class TabContainerPropertyProfile : Profile
{
    public TabContainerPropertyProfile() 
    {
        CreateMap<TabContainerProperty, TabContainerPropertyDTO>()
            .PreserveReferences()
            .ReverseMap(); 
    }
}
