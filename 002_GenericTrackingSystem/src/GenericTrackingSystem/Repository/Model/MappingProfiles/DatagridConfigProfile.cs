/*
 * Converts datagrid configurations between entity and DTO, turning the SaveMode and AddRowMode
 * enums into integers on the DTO and casting them back on the entity.
 */
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model.Datagrid;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class DatagridConfigProfile:AutoMapper.Profile
    {
        public DatagridConfigProfile()
        {

            CreateMap<DatagridConfig, DatagridConfigDTO>()
               .ForMember(d => d.SaveMode, opt => opt.MapFrom(s => (int)s.SaveMode))
               .ForMember(d => d.AddRowMode, opt => opt.MapFrom(s => (int)s.AddRowMode));
            // GridRepeatable on the entity is not set by this mapping, and the enum cast accepts
            // any integer, even one matching no named member.
            CreateMap<DatagridConfigDTO, DatagridConfig>()
                .ForMember(m => m.GridRepeatable, opt => opt.Ignore())
                .ForMember(d => d.SaveMode, opt => opt.MapFrom(s => (QuareRio.Repository.Domain.Enums.SaveMode)s.SaveMode))
                .ForMember(d => d.AddRowMode, opt => opt.MapFrom(s => (QuareRio.Repository.Domain.Enums.AddRowMode)s.AddRowMode));
        }
    }
}
