/*
 * Adds a required integer DisplayOrder column to dbo.PropListValues on Up and drops it on Down,
 * discarding any stored ordering values.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddDisplayOrderToPropListValue : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PropListValues", "DisplayOrder", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.PropListValues", "DisplayOrder");
        }
    }
}
