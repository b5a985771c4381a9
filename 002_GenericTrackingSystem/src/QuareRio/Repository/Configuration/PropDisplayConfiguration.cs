/*
 * Maps PropDisplay to the PropDisplay table with varchar columns: ShortName is limited to 100
 * characters, Description is varchar(max), and neither is marked required here.
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class PropDisplayConfiguration : EntityTypeConfiguration<PropDisplay>
    {
        public PropDisplayConfiguration()
        {
            this.ToTable("PropDisplay");
            this.Property(p => p.ShortName).HasColumnType("varchar").HasMaxLength(100);
            this.Property(p => p.Description).HasColumnType("varchar(max)");
        }
    }
}
