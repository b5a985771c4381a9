/*
 * Maps errors to DTOs by member name, with ReverseMap supplying the return direction and reference
 * tracking.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class ErrorProfile : AutoMapper.Profile
    {
        public ErrorProfile()
        {
            CreateMap<Error, ErrorDTO>().PreserveReferences().ReverseMap();
        }
    }
}
