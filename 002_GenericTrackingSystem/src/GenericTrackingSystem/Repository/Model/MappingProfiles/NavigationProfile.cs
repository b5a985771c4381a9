/*
 * Maps navigations to DTOs and back, with the programs, child navigations, privileges and icon
 * class going through their own type maps.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class NavigationProfile : AutoMapper.Profile
    {
        public NavigationProfile()
        {
            // ParentName is not filled from the entity; a navigation met again through its
            // children maps to the instance already created.
            CreateMap<Navigation, NavigationDTO>()
                .ForMember(dest => dest.Programs, opt => opt.MapFrom(src => src.Programs))
                .ForMember(dest => dest.Navigations, opt => opt.MapFrom(src => src.Navigations))
                .ForMember(dest => dest.NavigationPrivileges, opt => opt.MapFrom(src => src.NavigationPrivileges))
                .ForMember(dest => dest.IconClass, opt => opt.MapFrom(src => src.IconClass))
                .ForMember(dest => dest.ParentName, opt => opt.Ignore()).PreserveReferences();

            CreateMap<NavigationDTO, Navigation>().PreserveReferences();
        }
    }
}
