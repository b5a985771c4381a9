/*
 * Maps ElementTypePersonPropAccess to its DTO and back with reference tracking. The entity-to-DTO
 * direction leaves the DTO's PersonPropAccess member unset instead of mapping it.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class ElementTypePersonPropAccessProfile : Profile
    {
        public ElementTypePersonPropAccessProfile()
        {
            CreateMap<ElementTypePersonPropAccess, ElementTypePersonPropAccessDTO>()
                .ForMember(d => d.PersonPropAccess, opt => opt.Ignore())
                .PreserveReferences()
            .ReverseMap();
        }
    }
}
