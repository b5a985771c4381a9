/*
 * Maps EmailTemplateProgram to its DTO and back as two separate maps, each with reference
 * tracking.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    public class EmailTemplateProgramProfile : Profile
    {
        public EmailTemplateProgramProfile()
        {
            // IsToBeDeleted is not filled from the entity in this map, so it keeps its default
            // value after mapping.
            CreateMap<EmailTemplateProgram, EmailTemplateProgramDTO>()
                .ForMember(d => d.IsToBeDeleted, opt => opt.Ignore())
                .PreserveReferences();

            CreateMap<EmailTemplateProgramDTO, EmailTemplateProgram>()
                .PreserveReferences();
        }
    }
}
