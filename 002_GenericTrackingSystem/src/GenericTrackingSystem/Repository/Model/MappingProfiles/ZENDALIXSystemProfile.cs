/*
 * Maps systems to DTOs and back by member name, reusing the destination object for a repeated
 * source object.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class ZENDALIXSystemProfile : AutoMapper.Profile
    {
        public ZENDALIXSystemProfile()
        {
            CreateMap<ZENDALIXSystem, ZENDALIXSystemDTO>().PreserveReferences().ReverseMap();
        }
    }
}
