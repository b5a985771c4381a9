/*
 * Adds a link table that pairs rows of dbo.HTMLElement with rows of dbo.Prop, each pair holding a
 * display order. Up builds the table and Down removes it. Both referenced tables must already
 * exist when Up runs, because the foreign keys point at them.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddHTMLElementProps : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.HTMLElementProps",
                c => new
                    {
                        HTMLElementPropId = c.Int(nullable: false, identity: true),
                        HTMLElementId = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.HTMLElementPropId)
                .ForeignKey("dbo.HTMLElement", t => t.HTMLElementId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .Index(t => t.HTMLElementId)
                .Index(t => t.PropId);
            
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse. Both foreign keys are dropped before their indexes, and
            // the table is dropped last, once nothing constrains it.
            DropForeignKey("dbo.HTMLElementProps", "PropId", "dbo.Prop");
            DropForeignKey("dbo.HTMLElementProps", "HTMLElementId", "dbo.HTMLElement");
            DropIndex("dbo.HTMLElementProps", new[] { "PropId" });
            DropIndex("dbo.HTMLElementProps", new[] { "HTMLElementId" });
            DropTable("dbo.HTMLElementProps");
        }
    }
}
