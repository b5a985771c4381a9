/*
 * Maps IconClass to the IconClass table keyed on IconClassId, with ShortName a required
 * varchar(100); other columns follow conventions.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class IconClassConfiguration : EntityTypeConfiguration<IconClass>
    {
        public IconClassConfiguration()
        {
            HasKey(k => k.IconClassId);
            ToTable("IconClass");
            Property(p => p.ShortName)
            .HasColumnType("varchar")
            .HasMaxLength(100)
            .IsRequired();
        }
    }
}
