/*
 * Maps DataType to the DataType table and requires ShortName as a varchar(50) column; the key
 * comes from conventions, not this class.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class DataTypeConfiguration : EntityTypeConfiguration<DataType>
    {
        public DataTypeConfiguration()
        {
            ToTable("DataType");
            Property(prop => prop.ShortName)
            .HasColumnType("varchar")
            .HasMaxLength(50)
           .IsRequired();
        }
    }
}
