/*
 * Maps BatchEmailProgram to its DTO and back by matching member names, with PreserveReferences
 * tracking repeated or cyclic references.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class BatchEmailProgramProfile : Profile
    {
        public BatchEmailProgramProfile()
        {
            CreateMap<BatchEmailProgram, BatchEmailProgramDTO>()
                .PreserveReferences().ReverseMap();
        }
    }
}
