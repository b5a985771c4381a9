/*
 * Maps DataGridHdr to the DataGridHdr table with ShortName as a required varchar(50) column, so a
 * null or longer name cannot be stored.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class DataGridHdrConfiguration : EntityTypeConfiguration<DataGridHdr>
    {
        public DataGridHdrConfiguration()
        {
            ToTable("DataGridHdr");
            Property(p => p.ShortName)
            .HasColumnType("varchar")
            .HasMaxLength(50)
            .IsRequired();
        }
    }
}
