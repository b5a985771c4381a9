namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    /// <summary>
    /// Two-way WorkflowAuditLog mapping with preserved references for cyclic graphs; the DTO-only members are ignored.
    /// </summary>
    public class WorkflowAuditLogProfile : Profile
    {
        public WorkflowAuditLogProfile()
        {
            CreateMap<WorkflowAuditLog, WorkflowAuditLogDTO>()
                .ForMember(d => d.Email, opt => opt.Ignore())
                .ForMember(d => d.FirstName, opt => opt.Ignore())
                .ForMember(d => d.LastName, opt => opt.Ignore())
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way WorkflowApplication mapping with preserved references for cyclic graphs.
    /// </summary>
    public class WorkflowApplicationProfile : Profile
    {
        public WorkflowApplicationProfile()
        {
            CreateMap<WorkflowApplication, WorkflowApplicationDTO>()
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way UploadedFiles mapping with preserved references for cyclic graphs; the DTO-only members are ignored.
    /// </summary>
    public class UploadedFilesProfile : Profile
    {
        public UploadedFilesProfile()
        {
            CreateMap<UploadedFiles, UploadedFilesDTO>()
                .ForMember(d => d.PrivilegeName, opt => opt.Ignore())
                .ForMember(d => d.UploadedByUsername, opt => opt.Ignore())
                .ForMember(d => d.UploadedByCurrentUser, opt => opt.Ignore())
                .ForMember(d => d.IsDeleted, opt => opt.Ignore())
                .ForMember(d => d.DeletedByUserName, opt => opt.Ignore())
                .PreserveReferences().ReverseMap();
        }
    }
}
