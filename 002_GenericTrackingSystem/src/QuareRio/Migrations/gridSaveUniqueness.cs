/*
 * Replaces the unique IX_Collection index on DataGridProps.DataGridCollectionId with a plain
 * index, so one collection can hold several props. It also links each DataGridValues row to a
 * DataGridProps row through a new required column.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class gridSaveUniqueness : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.DataGridProps", "IX_Collection");
            AddColumn("dbo.DataGridValues", "DataGridPropId", c => c.Int(nullable: false));
            CreateIndex("dbo.DataGridProps", "DataGridCollectionId");
            CreateIndex("dbo.DataGridValues", "DataGridPropId");
            AddForeignKey("dbo.DataGridValues", "DataGridPropId", "dbo.DataGridProps", "DataGridPropId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DataGridValues", "DataGridPropId", "dbo.DataGridProps");
            DropIndex("dbo.DataGridValues", new[] { "DataGridPropId" });
            DropIndex("dbo.DataGridProps", new[] { "DataGridCollectionId" });
            DropColumn("dbo.DataGridValues", "DataGridPropId");
            // Rebuilding the unique index fails if any collection has gained more than one prop
            // since Up ran.
            CreateIndex("dbo.DataGridProps", "DataGridCollectionId", unique: true, name: "IX_Collection");
        }
    }
}
