/*
 * Maps icon classes to DTOs and back by member name, with ReverseMap and reference tracking.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class IconClassProfile:AutoMapper.Profile
    {
        public IconClassProfile()
        {
            CreateMap<IconClass, IconClassDTO>().PreserveReferences().ReverseMap();
        }
    }
}
