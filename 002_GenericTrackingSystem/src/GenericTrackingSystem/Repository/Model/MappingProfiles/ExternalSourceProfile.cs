/*
 * Maps external sources to DTOs and back by member name, reusing the destination object whenever a
 * source object recurs.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class ExternalSourceProfile:AutoMapper.Profile
    {
        public ExternalSourceProfile()
        {
            CreateMap<ExternalSource, ExternalSourceDTO>().PreserveReferences().ReverseMap();
        }
    }
}
