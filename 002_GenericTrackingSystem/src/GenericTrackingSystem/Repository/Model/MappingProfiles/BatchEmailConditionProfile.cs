/*
 * Maps BatchEmailCondition to its DTO and back by matching member names, with PreserveReferences
 * tracking repeated or cyclic references.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class BatchEmailConditionProfile : Profile
    {
        public BatchEmailConditionProfile()
        {
            CreateMap<BatchEmailCondition, BatchEmailConditionDTO>()
                .PreserveReferences().ReverseMap();
        }
    }
}
