/*
 * Makes DataGridCollectionId unique under IX_Collection and renames the unique PropId index to
 * IX_Prop. Down undoes each step in reverse order.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UpdateUniqueDataGridProp : DbMigration
    {
        public override void Up()
        {
            // The plain index on this column is replaced by the unique IX_Collection created
            // below.
            DropIndex("dbo.DataGridProps", new[] { "DataGridCollectionId" });
            RenameIndex("dbo.DataGridProps", "IX_CollectionAndProp", "IX_Prop");
            CreateIndex("dbo.DataGridProps", "DataGridCollectionId", unique: true, name: "IX_Collection");
        }
        
        public override void Down()
        {
            DropIndex("dbo.DataGridProps", "IX_Collection");
            RenameIndex("dbo.DataGridProps", "IX_Prop", "IX_CollectionAndProp");
            CreateIndex("dbo.DataGridProps", "DataGridCollectionId");
        }
    }
}
