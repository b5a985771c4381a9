/*
 * Replaces the unique index on GridRepeatableId alone with one on the (GridRepeatableId, PropId)
 * pair, and makes PropId required with cascading deletes from Prop; Down reverses each step.
 */
namespace QuareRio.Migrations {
    using System.Data.Entity.Migrations;
    
    public partial class updateGridRepeatableUniqueIndex : DbMigration {
        public override void Up() {
            // The foreign key and both indexes that use PropId are dropped first, because the
            // column cannot be altered while they reference it.
            DropForeignKey("dbo.GridRepeatableContainerProperty", "PropId", "dbo.Prop");
            DropIndex("dbo.GridRepeatableContainerProperty", "IX_GridRepeatable");
            DropIndex("dbo.GridRepeatableContainerProperty", new[] { "PropId" });
            // Fails if any row has a null PropId.
            AlterColumn("dbo.GridRepeatableContainerProperty", "PropId", c => c.Int(nullable: false));
            CreateIndex("dbo.GridRepeatableContainerProperty", new[] { "GridRepeatableId", "PropId" }, unique: true, name: "IX_GridRepeatable");
            // Deleting a Prop now also deletes its rows in this table.
            AddForeignKey("dbo.GridRepeatableContainerProperty", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
        }
        
        public override void Down() {
            DropForeignKey("dbo.GridRepeatableContainerProperty", "PropId", "dbo.Prop");
            DropIndex("dbo.GridRepeatableContainerProperty", "IX_GridRepeatable");
            AlterColumn("dbo.GridRepeatableContainerProperty", "PropId", c => c.Int());
            CreateIndex("dbo.GridRepeatableContainerProperty", "PropId");
            // Fails if a GridRepeatableId appears in more than one row.
            CreateIndex("dbo.GridRepeatableContainerProperty", "GridRepeatableId", unique: true, name: "IX_GridRepeatable");
            AddForeignKey("dbo.GridRepeatableContainerProperty", "PropId", "dbo.Prop", "PropId");
        }
    }
}
