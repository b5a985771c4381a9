/*
 * Moves the display order out of dbo.HTMLElementProps into a new dbo.HTMLElementGroups table, with
 * one group row per existing link row. Up creates the table, copies the values across, then drops
 * the old column. Down restores the column and drops the new table.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddHTMLGroups : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.HTMLElementGroups",
                c => new
                    {
                        HTMLElementGroupId = c.Int(nullable: false, identity: true),
                        HTMLElementPropId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.HTMLElementGroupId)
                .ForeignKey("dbo.HTMLElementProps", t => t.HTMLElementPropId)
                .Index(t => t.HTMLElementPropId);
            
            // Order values held in this column are copied into the new table before it is dropped.
            Sql("INSERT INTO dbo.HTMLElementGroups (HTMLElementPropId, DisplayOrder) SELECT HTMLElementPropId, DisplayOrder FROM dbo.HTMLElementProps");
            DropColumn("dbo.HTMLElementProps", "DisplayOrder");
        }
        
        public override void Down()
        {
            // The column is added back without reading dbo.HTMLElementGroups, so the order values
            // kept there are lost when that table is dropped below.
            AddColumn("dbo.HTMLElementProps", "DisplayOrder", c => c.Int(nullable: false));
            // The foreign key is removed before its index and table so that the later drops are
            // not blocked by it.
            DropForeignKey("dbo.HTMLElementGroups", "HTMLElementPropId", "dbo.HTMLElementProps");
            DropIndex("dbo.HTMLElementGroups", new[] { "HTMLElementPropId" });
            DropTable("dbo.HTMLElementGroups");
        }
    }
}
