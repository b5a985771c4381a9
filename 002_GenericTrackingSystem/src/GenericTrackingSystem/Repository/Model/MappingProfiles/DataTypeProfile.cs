/*
 * Maps DataType to its DTO and back by member name, with PreserveReferences tracking repeated or
 * cyclic references.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class DataTypeProfile : Profile
    {
        public DataTypeProfile()
        {
            CreateMap<DataType, DataTypeDTO>()
                .PreserveReferences().ReverseMap();
        }
    }
}
