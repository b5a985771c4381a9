/*
 * Maps ElementValidationType to its DTO and back by member name, with PreserveReferences tracking
 * repeated or cyclic references.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class ElementValidationTypeProfile : Profile
    {
        public ElementValidationTypeProfile()
        {
            CreateMap<ElementValidationType, ElementValidationTypeDTO>()
                .PreserveReferences().ReverseMap();
        }
    }
}
