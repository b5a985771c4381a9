using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class ZENDALIXProgramConfiguration : EntityTypeConfiguration<ZENDALIXProgram>
    {
        public ZENDALIXProgramConfiguration()
        {
            // Sets the table name explicitly, matching the ZENDALIXApplication mapping.
            ToTable("ZENDALIXProgram");
            // Same limits as ZENDALIXApplication: required short name up to 100 characters.
            Property(p => p.ShortName)
           .HasColumnType("varchar")
           .HasMaxLength(100)
           .IsRequired();

            // Required description, at most 255 varchar characters.
            Property(p => p.Description)
           .HasColumnType("varchar")
           .HasMaxLength(255)
           .IsRequired();
        }
    }
}
