/*
 * Maps GridRepeatableValue keyed on GridRepeatableValueId, with DBValue a required varchar(4000),
 * far wider than the 512 allowed for DataGridValue.DBValue.
 */
namespace QuareRio.Repository.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using QuareRio.Repository.Domain;

    public class GridRepeatableValueConfiguration : EntityTypeConfiguration<GridRepeatableValue>
    {
        public GridRepeatableValueConfiguration()
        {
            HasKey(k => k.GridRepeatableValueId);
            ToTable("GridRepeatableValue");
            Property(p => p.DBValue)
                .HasColumnType("varchar")
                .HasMaxLength(4000)
                .IsRequired();
        }
    }
}
