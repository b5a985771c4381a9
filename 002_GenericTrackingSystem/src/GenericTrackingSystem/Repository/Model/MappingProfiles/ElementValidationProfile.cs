/*
 * Maps ElementValidation to its DTO and back through two separate maps, each with reference
 * tracking.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;
    public class ElementValidationProfile : Profile
    {
        public ElementValidationProfile()
        {
            // ShortName and Description stay unset on the DTO. The reverse map below has no
            // ignores and copies members by matching name.
            CreateMap<ElementValidation, ElementValidationDTO>()
                .ForMember(d => d.ShortName, opt => opt.Ignore())
                .ForMember(d => d.Description, opt => opt.Ignore())
                .PreserveReferences();

            CreateMap<ElementValidationDTO, ElementValidation>()
                .PreserveReferences();

        }
    }
}
