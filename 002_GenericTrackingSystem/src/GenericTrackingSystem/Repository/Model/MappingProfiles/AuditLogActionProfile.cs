/*
 * Maps AuditLogAction to its DTO and back by matching member names; PreserveReferences reuses one
 * target per repeated source object.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class AuditLogActionProfile : Profile
    {
        public AuditLogActionProfile()
        {
            CreateMap<AuditLogAction, AuditLogActionDTO>()
                .PreserveReferences().ReverseMap();
        }
    }
}
