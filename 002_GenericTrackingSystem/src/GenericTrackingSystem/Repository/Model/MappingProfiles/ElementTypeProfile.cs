/*
 * Maps ElementType to its DTO and back by member name; PreserveReferences reuses one target per
 * repeated source object.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class ElementTypeProfile : Profile
    {
        public ElementTypeProfile()
        {
            CreateMap<ElementType, ElementTypeDTO>()
                .PreserveReferences().ReverseMap();
        }
    }
}
