/*
 * Maps grid repeatable properties between entity and DTO by member name, reusing destination
 * objects for repeated references.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class GridRepeatablePropProfile : AutoMapper.Profile
    {
        public GridRepeatablePropProfile()
        {
            // The validation id lists and the class id list are not filled from the entity; they
            // stay as the DTO holds them on creation.
            CreateMap<GridRepeatableProp, GridRepeatablePropDTO>()
                .ForMember(d => d.ElementValidationIdList, opt => opt.Ignore())
                .ForMember(d => d.FooterElementValidationIdList, opt => opt.Ignore())
                .ForMember(d => d.ElementClassIdList, opt => opt.Ignore())
                .PreserveReferences().ReverseMap();
            CreateMap<GridRepeatablePropDTO, GridRepeatableProp>().PreserveReferences();
        }
    }
}
