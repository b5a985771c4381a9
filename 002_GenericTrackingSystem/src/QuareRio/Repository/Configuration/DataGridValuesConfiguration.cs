/*
 * Limits DataGridValue.DBValue to a varchar(512) column that is not marked required; no table name
 * is set, so conventions supply it.
 */
namespace QuareRio.Repository.Configuration
{
    using QuareRio.Repository.Domain;
    using QuareRio.Repository.Domain.Enums;
    using System.Data.Entity.ModelConfiguration;

    public class DataGridValuesConfiguration : EntityTypeConfiguration<DataGridValue>
    {
        public DataGridValuesConfiguration()
        {
            Property(p => p.DBValue)
            .HasColumnType("varchar")
            .HasMaxLength(512);  
        }
    }
}
