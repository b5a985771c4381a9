namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class RemovedDataGridItem : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.DataGridItems", "DataGridCollectionId", "dbo.DataGridCollection");
            DropForeignKey("dbo.DataGridItems", "PropId", "dbo.Prop");
            DropIndex("dbo.DataGridItems", new[] { "DataGridCollectionId" });
            DropIndex("dbo.DataGridItems", new[] { "PropId" });
            DropTable("dbo.DataGridItems");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.DataGridItems",
                c => new
                    {
                        DataGridItemId = c.Int(nullable: false, identity: true),
                        PropId = c.Int(nullable: false),
                        DataGridCollectionId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DataGridItemId);
            
            CreateIndex("dbo.DataGridItems", "PropId");
            CreateIndex("dbo.DataGridItems", "DataGridCollectionId");
            AddForeignKey("dbo.DataGridItems", "PropId", "dbo.Prop", "PropId", cascadeDelete: true);
            AddForeignKey("dbo.DataGridItems", "DataGridCollectionId", "dbo.DataGridCollection", "DataGridCollectionId", cascadeDelete: true);
        }
    }
}
