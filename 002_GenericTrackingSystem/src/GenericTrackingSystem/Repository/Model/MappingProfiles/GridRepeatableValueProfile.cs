/*
 * Maps grid repeatable values between entity and DTO, with each direction declared separately and
 * reference tracking on both.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class GridRepeatableValueProfile : AutoMapper.Profile
    {
        public GridRepeatableValueProfile()
        {
            // The privilege DTOs, the last updater's username and the container property are not
            // copied from the entity.
            CreateMap<GridRepeatableValue, GridRepeatableValueDTO>()
                .ForMember(d => d.GridRepeatableValuePersonProfilePrivilegeDTOs, opt => opt.Ignore())
                .ForMember(d => d.LastUpdatedByUsername, opt => opt.Ignore())
                .ForMember(d => d.GridRepeatableContainerProperty, opt => opt.Ignore()).PreserveReferences();
            // RowVersion is copied from the DTO, while the entity's container property is not set
            // by this mapping.
            CreateMap<GridRepeatableValueDTO, GridRepeatableValue>()
                .ForMember(d => d.RowVersion, opt => opt.MapFrom(s => s.RowVersion))
                .ForMember(d => d.GridRepeatableContainerProperty, opt => opt.Ignore()).PreserveReferences();
        }
    }
}
