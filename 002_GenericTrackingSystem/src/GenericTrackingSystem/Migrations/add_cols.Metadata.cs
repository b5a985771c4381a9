/*
 * Gives Entity Framework the identity and stored model snapshot of the add_cols migration through
 * explicit IMigrationMetadata members on the partial class.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class add_cols : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            // Entity Framework orders migrations by this Id and records it once applied.
            get { return "202001231846035_add_cols"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            // Read from the resources tied to add_cols by its type.
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(add_cols));
    }
}
