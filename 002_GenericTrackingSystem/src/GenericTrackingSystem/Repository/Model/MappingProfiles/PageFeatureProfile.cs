/*
 * Maps page features to DTOs and back by member name, with reference tracking on both sides.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class PageFeatureProfile : AutoMapper.Profile
    {
        public PageFeatureProfile()
        {
            CreateMap<PageFeature, PageFeatureDTO>().PreserveReferences().ReverseMap();
        }
    }
}
