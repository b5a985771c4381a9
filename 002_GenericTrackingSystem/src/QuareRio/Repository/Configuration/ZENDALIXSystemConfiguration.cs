using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    /// <summary>
    /// Maps ZENDALIXSystem to the ZENDALIXSystem table, with both text columns stored as non-Unicode varchar.
    /// </summary>
    public class ZENDALIXSystemConfiguration: EntityTypeConfiguration<ZENDALIXSystem>
    {
        public ZENDALIXSystemConfiguration()
        {
            this.ToTable("ZENDALIXSystem");
            // Required, so inserts without a short name fail at the database.
            this.Property(p => p.ShortName).HasColumnType("varchar")
                .HasMaxLength(100).IsRequired();
            this.Property(p => p.Description).HasColumnType("varchar")
                .HasMaxLength(255).IsRequired();
        }
    }
}
