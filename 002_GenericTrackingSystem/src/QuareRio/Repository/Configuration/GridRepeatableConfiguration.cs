/*
 * Maps GridRepeatable to its table keyed on GridRepeatableId and requires GridTitle as
 * varchar(100); its DatagridConfig link is set up by DatagridConfigConfiguration.
 */
namespace QuareRio.Repository.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using QuareRio.Repository.Domain;

    public class GridRepeatableConfiguration : EntityTypeConfiguration<GridRepeatable>
    {
        public GridRepeatableConfiguration()
        {
            HasKey(k => k.GridRepeatableId);
            ToTable("GridRepeatable");

            Property(p => p.GridTitle)
             .HasColumnType("varchar")
             .HasMaxLength(100)
            .IsRequired();
         }
    }
}
