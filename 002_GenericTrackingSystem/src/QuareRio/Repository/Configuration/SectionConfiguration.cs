/*
 * Maps Section to the Section table, storing ShortName as required varchar of up to 150 characters
 * and Description as required, unbounded varchar(max).
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class SectionConfiguration : EntityTypeConfiguration<Section>
    {
        public SectionConfiguration()
        {
            this.ToTable("Section");
            this.Property(p => p.ShortName).HasColumnType("varchar").HasMaxLength(150).IsRequired();
            this.Property(p => p.Description).HasColumnType("varchar(max)").IsRequired();
        }
    }
}
