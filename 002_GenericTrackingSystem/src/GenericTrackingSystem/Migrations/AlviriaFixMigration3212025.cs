/*
 * Changes no schema: Up and Down are empty, so applying it only adds a migration history entry.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AlviriaFixMigration3212025 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
