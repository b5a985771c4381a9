/*
 * Empty migration: Up and Down change no schema, so applying it only records its Id.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class FixMigrationJL61 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
