/*
 * Maps ZENDALIXApplication to its table and requires both ShortName, as varchar(100), and
 * Description, as varchar(255).
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class ZENDALIXApplicationConfiguration : EntityTypeConfiguration<ZENDALIXApplication>
    {
        public ZENDALIXApplicationConfiguration()
        {
            ToTable("ZENDALIXApplication");
            Property(p => p.ShortName)
           .HasColumnType("varchar")
           .HasMaxLength(100)
           .IsRequired();

            // Description is NOT NULL as well, so a row cannot be inserted without one;
            // ZENDALIXProgramConfiguration uses the same limits.
            Property(p => p.Description)
           .HasColumnType("varchar")
           .HasMaxLength(255)
           .IsRequired();
        }
    }
}
