/*
 * Maps the DataGridCollection entity to the DataGridCollection table and stores ShortName as a
 * required non-Unicode varchar(100) column; the key is left to conventions.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class DataGridCollectionConfiguration : EntityTypeConfiguration<DataGridCollection>
    {
        public DataGridCollectionConfiguration()
        {
            ToTable("DataGridCollection");
            Property(p => p.ShortName)
            .HasColumnType("varchar")
            .HasMaxLength(100)
            .IsRequired();
        }
    }
}
