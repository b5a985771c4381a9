/*
 * Replaces the unique GridRepeatableProp index over GridRepeatableId plus DisplayOrder with a
 * non-unique index on GridRepeatableId alone.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateGridRepeatbleDisplayOrder : DbMigration
    {
        public override void Up()
        {
            // After this drop, rows in one grid may share a DisplayOrder.
            DropIndex("dbo.GridRepeatableProp", "IX_PropGridOrder");
            CreateIndex("dbo.GridRepeatableProp", "GridRepeatableId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableId" });
            // Recreating the unique index fails if rows then share a GridRepeatableId and
            // DisplayOrder pair.
            CreateIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableId", "DisplayOrder" }, unique: true, name: "IX_PropGridOrder");
        }
    }
}
