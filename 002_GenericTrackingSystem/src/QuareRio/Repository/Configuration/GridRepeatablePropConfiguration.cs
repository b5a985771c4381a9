/*
 * Sets GridRepeatablePropId as key and the GridRepeatableProp table name, leaving every column
 * shape to conventions or annotations on the entity.
 */
namespace QuareRio.Repository.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using QuareRio.Repository.Domain;

    public class GridRepeatablePropConfiguration : EntityTypeConfiguration<GridRepeatableProp>
    {
        public GridRepeatablePropConfiguration()
        {
            HasKey(k => k.GridRepeatablePropId);
            ToTable("GridRepeatableProp");
           
        }
    }
}
