/*
 * Reshapes the indexes on dbo.DataGridProps so that PropId alone must be unique and
 * DataGridCollectionId keeps a plain index. Down restores the composite unique index on both
 * columns.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddUniqueDataGridProp1 : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.DataGridProps", "IX_CollectionAndProp");
            CreateIndex("dbo.DataGridProps", "DataGridCollectionId");
            // The old index must be dropped first, because this one reuses the name
            // IX_CollectionAndProp.
            CreateIndex("dbo.DataGridProps", "PropId", unique: true, name: "IX_CollectionAndProp");
        }
        
        public override void Down()
        {
            DropIndex("dbo.DataGridProps", "IX_CollectionAndProp");
            DropIndex("dbo.DataGridProps", new[] { "DataGridCollectionId" });
            CreateIndex("dbo.DataGridProps", new[] { "DataGridCollectionId", "PropId" }, unique: true, name: "IX_CollectionAndProp");
        }
    }
}
