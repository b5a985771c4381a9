/*
 * Maps applications between entity and DTO with reference tracking; Sections on the DTO is not
 * filled from the entity.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class ZENDALIXApplicationProfile : AutoMapper.Profile
    {
        public ZENDALIXApplicationProfile()
        {
            CreateMap<ZENDALIXApplication, ZENDALIXApplicationDTO>()
                .PreserveReferences()
                .ForMember(dest => dest.Sections, opt => opt.Ignore());

            // The DTO-to-entity direction is declared separately rather than through ReverseMap.
            CreateMap<ZENDALIXApplicationDTO, ZENDALIXApplication>()
               .PreserveReferences();
        }
    }
}
