/*
 * Maps programs between entity and DTO with reference tracking, and each direction is declared on
 * its own.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class ZENDALIXProgramProfile : AutoMapper.Profile
    {
        public ZENDALIXProgramProfile()
        {
            // TemplatePrograms and Templates on the DTO are not filled from the entity.
            CreateMap<ZENDALIXProgram, ZENDALIXProgramDTO>()
                .ForMember(d => d.TemplatePrograms, opt => opt.Ignore())
                .ForMember(d => d.Templates, opt => opt.Ignore())
                .PreserveReferences();

            CreateMap<ZENDALIXProgramDTO, ZENDALIXProgram>()
               .PreserveReferences();
        }
    }
}
