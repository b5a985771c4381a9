/*
 * Maps grid repeatable container properties to DTOs and back by member name, with one definition
 * serving both directions and repeated objects mapped once.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class GridRepeatableContainerPropertyProfile:AutoMapper.Profile
    {
        public GridRepeatableContainerPropertyProfile()
        {
            CreateMap<GridRepeatableContainerProperty, GridRepeatableContainerPropertyDTO>().PreserveReferences().ReverseMap();
        }
    }
}
