/*
 * Replaces the two single-column indexes on dbo.DataGridProps with one unique index on the pair,
 * so a collection can list a given prop at most once. Down restores the separate indexes.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddUniqueDataGridProp : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.DataGridProps", new[] { "DataGridCollectionId" });
            DropIndex("dbo.DataGridProps", new[] { "PropId" });
            // Existing duplicate pairs make this step fail.
            CreateIndex("dbo.DataGridProps", new[] { "DataGridCollectionId", "PropId" }, unique: true, name: "IX_CollectionAndProp");
        }
        
        public override void Down()
        {
            DropIndex("dbo.DataGridProps", "IX_CollectionAndProp");
            CreateIndex("dbo.DataGridProps", "PropId");
            CreateIndex("dbo.DataGridProps", "DataGridCollectionId");
        }
    }
}
