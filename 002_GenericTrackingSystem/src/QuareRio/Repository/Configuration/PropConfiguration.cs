/*
 * Maps Prop to the Prop table; both text columns are required non-Unicode varchar, and no maximum
 * length is set here.
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class PropConfiguration: EntityTypeConfiguration<Prop>
    {
        public PropConfiguration()
        {
            this.ToTable("Prop");
            this.Property(p => p.ShortName).HasColumnType("varchar").IsRequired();
            this.Property(p => p.Description).HasColumnType("varchar").IsRequired();
        }
    }
}
