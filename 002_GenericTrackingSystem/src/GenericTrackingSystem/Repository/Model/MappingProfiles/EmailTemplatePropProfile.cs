/*
 * Maps email template properties both ways, tracking mapped objects so that repeated references
 * share one destination instance.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class EmailTemplatePropProfile : AutoMapper.Profile
    {
        public EmailTemplatePropProfile()
        {
            // IsToBeDeleted is never filled from the entity.
            CreateMap<EmailTemplateProp, EmailTemplatePropDTO>()
                .ForMember(d => d.IsToBeDeleted, opt => opt.Ignore()).PreserveReferences();
            CreateMap<EmailTemplatePropDTO, EmailTemplateProp>().PreserveReferences();
        }
    }
}
