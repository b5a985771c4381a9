/*
 * Maps AuditLogValue to its DTO and back by member name; PreserveReferences reuses one target per
 * repeated source object.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class AuditLogValueProfile : Profile
    {
        public AuditLogValueProfile()
        {
            CreateMap<AuditLogValue, AuditLogValueDTO>()
                .PreserveReferences().ReverseMap();
        }
    }
}
