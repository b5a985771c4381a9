/*
 * Replaces the single-column GridRepeatableId index on dbo.GridRepeatableProp with a unique index
 * on GridRepeatableId and DisplayOrder.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UniqueConstraintRepeatableProp : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableId" });
            // Up fails if two props in the same grid already share a DisplayOrder.
            CreateIndex("dbo.GridRepeatableProp", new[] { "GridRepeatableId", "DisplayOrder" }, unique: true, name: "IX_PropGridOrder");
        }
        
        public override void Down()
        {
            DropIndex("dbo.GridRepeatableProp", "IX_PropGridOrder");
            CreateIndex("dbo.GridRepeatableProp", "GridRepeatableId");
        }
    }
}
