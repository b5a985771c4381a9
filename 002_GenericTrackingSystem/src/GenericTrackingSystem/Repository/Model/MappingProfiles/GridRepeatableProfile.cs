/*
 * Maps grid repeatables between entity and DTO by member name, with reference tracking in both
 * directions.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class GridRepeatableProfile :AutoMapper.Profile
    {
        public GridRepeatableProfile()
        {
            // The DTO's container property id and info are not filled from the entity, so they
            // keep whatever the DTO holds on creation.
            CreateMap<GridRepeatable, GridRepeatableDTO>()
                .ForMember(d => d.GridRepeatableContainerPropertyId, opt => opt.Ignore())
                .ForMember(d => d.GridRepeatableInfo, opt => opt.Ignore()).PreserveReferences().ReverseMap();
            CreateMap<GridRepeatableDTO, GridRepeatable>().PreserveReferences();
        }
    }
}
