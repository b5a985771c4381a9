/*
 * Maps PropFormat to and from PropFormatDTO, and names the Section and Prop members explicitly in
 * both directions.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropFormatProfile : Profile
{
    public PropFormatProfile() 
    {
        // ConfigurationIssues is never filled from the entity. PreserveReferences reuses an
        // already mapped object when Section or Prop leads back to it, instead of recursing again.
        CreateMap<PropFormat, PropFormatDTO>()
            .ForMember(d => d.ConfigurationIssues, opt => opt.Ignore())
            .ForMember(dest => dest.Section, opt => opt.MapFrom(src => src.Section))
            .ForMember(dest => dest.Prop, opt => opt.MapFrom(src => src.Prop))
            .PreserveReferences();

        CreateMap<PropFormatDTO, PropFormat>()
            .ForMember(dest => dest.Section, opt => opt.MapFrom(src => src.Section))
            .ForMember(dest => dest.Prop, opt => opt.MapFrom(src => src.Prop))
            .PreserveReferences();
    }
}
