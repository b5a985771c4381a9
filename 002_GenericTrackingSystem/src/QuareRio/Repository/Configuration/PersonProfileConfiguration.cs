/*
 * Maps PersonProfile to the PersonProfile table, with a required varchar ShortName of up to 100
 * characters and a required varchar Description of up to 512.
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class personProfileConfiguration : EntityTypeConfiguration<PersonProfile>
    {
        public personProfileConfiguration()
        {
            this.ToTable("PersonProfile");
            this.Property(p => p.ShortName).HasMaxLength(100).IsRequired()
                .HasColumnType("varchar");
            this.Property(p => p.Description).HasMaxLength(512).IsRequired().HasColumnType("varchar");
        }
    }
}
