/*
 * Maps Section to SectionDTO and back, with the forward direction limited in depth.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class SectionProfile : Profile
{
    public SectionProfile()
    {
        // MaxDepth(2) stops mapping nested Section objects beyond the second level, which leaves
        // deeper ones unset.
        CreateMap<Section, SectionDTO>()
        .MaxDepth(2)
        .ForMember(d => d.HasSection, opt => opt.Ignore())
        .ForMember(d => d.ZENDALIXProgramName, opt => opt.Ignore())
        .ForMember(d => d.Rows, opt => opt.Ignore())
        .PreserveReferences();

        CreateMap<SectionDTO, Section>()
            .PreserveReferences();
    }
}
