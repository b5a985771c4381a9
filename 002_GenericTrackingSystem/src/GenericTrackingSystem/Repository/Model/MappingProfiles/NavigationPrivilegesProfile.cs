/*
 * Maps navigation privileges to DTOs and back, with the person profile, the people and the
 * navigation going through their own type maps.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class NavigationPrivilegesProfile : AutoMapper.Profile
    {
        public NavigationPrivilegesProfile()
        {
            // A navigation that leads back to this privilege through its privileges list maps to
            // the instance already created.
            CreateMap<NavigationPrivileges, NavigationPrivilegesDTO>()
                .ForMember(dest => dest.PersonProfile, opt => opt.MapFrom(src => src.PersonProfile))
                .ForMember(dest => dest.People, opt => opt.MapFrom(src => src.People))
                .ForMember(dest => dest.Navigation, opt => opt.MapFrom(src => src.Navigation)).PreserveReferences();
            CreateMap<NavigationPrivilegesDTO, NavigationPrivileges>().PreserveReferences();
        }
    }
}
