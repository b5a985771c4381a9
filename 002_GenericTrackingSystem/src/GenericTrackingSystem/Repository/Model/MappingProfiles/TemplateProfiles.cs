namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using QuareRio.Repository.Model;
    using AutoMapper;

    /// <summary>
    /// Two-way Template mapping with preserved references for cyclic graphs; the DTO-only members are ignored.
    /// </summary>
    public class TemplatesProfile : Profile
    {
        public TemplatesProfile()
        {
            CreateMap<Template, TemplateDTO>()
                .ForMember(d => d.ApplicationId, opt => opt.Ignore())
                .ForMember(d => d.ProgramId, opt => opt.Ignore())
                .ForMember(d => d.DataFields, opt => opt.Ignore())
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TemplateType mapping with preserved references for cyclic graphs.
    /// </summary>
    public class TemplateTypeProfile : Profile
    {
        public TemplateTypeProfile()
        {
            CreateMap<TemplateType, TemplateTypeDTO>()
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TemplateField mapping with preserved references for cyclic graphs.
    /// </summary>
    public class TemplateFieldProfile : Profile
    {
        public TemplateFieldProfile()
        {
            CreateMap<TemplateField, TemplateFieldDTO>()
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TemplateFieldValue mapping with preserved references for cyclic graphs.
    /// </summary>
    public class TemplateFieldValueProfile : Profile
    {
        public TemplateFieldValueProfile()
        {
            CreateMap<TemplateFieldValue, TemplateFieldValueDTO>()
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TemplateProgram mapping with preserved references for cyclic graphs.
    /// </summary>
    public class TemplateProgramProfile : Profile
    {
        public TemplateProgramProfile()
        {
            CreateMap<TemplateProgram, TemplateProgramDTO>()
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TemplateApplication mapping with preserved references for cyclic graphs.
    /// </summary>
    public class TemplateApplicationProfile : Profile
    {
        public TemplateApplicationProfile()
        {
            CreateMap<TemplateApplication, TemplateApplicationDTO>()
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TemplateDocument mapping with preserved references for cyclic graphs.
    /// </summary>
    public class TemplateDocumentProfile : Profile
    {
        public TemplateDocumentProfile()
        {
            CreateMap<TemplateDocument, TemplateDocumentDTO>()
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TemplatePersonProfile mapping with preserved references for cyclic graphs; the DTO-only members are ignored.
    /// </summary>
    public class TemplatePersonProfileProfile : Profile
    {
        public TemplatePersonProfileProfile()
        {
            CreateMap<TemplatePersonProfile, TemplatePersonProfileDTO>()
                .ForMember(d => d.IsActive, opt => opt.Ignore())
                .PreserveReferences().ReverseMap();
        }
    }
}
