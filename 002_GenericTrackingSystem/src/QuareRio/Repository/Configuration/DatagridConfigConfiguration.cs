/*
 * Maps DatagridConfig to its table with key DatagridConfigId and makes SaveMode, AddRowMode and
 * PageSize required.
 */
using System.Data.Entity.ModelConfiguration;
using QuareRio.Repository.Domain.Enums;
using QuareRio.Repository.Domain;

namespace QuareRio.Repository.Configuration
{
    public class DatagridConfigConfiguration : EntityTypeConfiguration<DatagridConfig>
    {
        public DatagridConfigConfiguration()
        {
            HasKey(k => k.DatagridConfigId);
            ToTable("DatagridConfig");

            Property(p => p.SaveMode).IsRequired();
            Property(p => p.AddRowMode).IsRequired();
            Property(p => p.PageSize).IsRequired();

            // One-to-zero-or-one: DatagridConfigId doubles as the foreign key, so it must match an
            // existing GridRepeatableId.
            HasRequired(dc => dc.GridRepeatable)
                .WithOptional(gr => gr.DatagridConfig);
        }
    }
}
